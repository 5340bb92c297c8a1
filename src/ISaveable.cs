/*
 * Declares a contract for objects that restore their state from a SimpleJSON node and write it
 * back out as a JSON object.
 */
using SimpleJSON;

public interface ISaveable
{
	void Load(JSONNode node);
	JSONClass Save();
}
