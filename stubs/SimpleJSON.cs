// Stand-in for the SimpleJSON library, which no registry serves: the two types that ISaveable names.
namespace SimpleJSON
{
    public class JSONNode
    {
    }
    public class JSONClass : JSONNode
    {
    }
}
