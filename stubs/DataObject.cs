// Stand-in for LogicNP.EZShellExtensions (see README): the data object through which the host hands
// over the selected directory objects, and the helper that reads them from it.
namespace LogicNP.EZShellExtensions.Interop
{
    public interface IOleDataObject
    {
        /// <summary>
        /// Returns the data held in the named clipboard format, or null.
        /// </summary>
        object GetData(string format);
    }
}

namespace LogicNP.EZShellExtensions
{
    /// <summary>
    /// One selected directory object: its ADsPath and its class.
    /// </summary>
    public struct DSOBJECT
    {
        public string name;
        public string className;
    }

    public static class Utils
    {
        /// <summary>
        /// The clipboard format in which the directory console hands over its selection.
        /// </summary>
        public const string CFSTR_DSOBJECTNAMES = "DsObjectNames";

        public static DSOBJECT[] GetDSOBJECTFromDataObject(Interop.IOleDataObject dataObject)
        {
            return dataObject.GetData(CFSTR_DSOBJECTNAMES) as DSOBJECT[] ?? new DSOBJECT[0];
        }
    }
}
