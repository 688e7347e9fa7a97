/*
 * Holds the outcome of one procedure as four settable values: an integer operation code in
 * Function, a Code of the caller's chosen type T, a Message text, and ID_Name, which the
 * procedures here set to the column name the Code refers to.
 */
namespace TorveDex
{
    public class CResult<T>
    {

        private int _iFunction;
        public int Function
        {
            get { return _iFunction; }
            set { _iFunction = value; }
        }

        private T _iCode;
        public T Code
        {
            get { return _iCode; }
            set { _iCode = value; }
        }

        private string _sMessage;
        public string Message
        {
            get { return _sMessage; }
            set { _sMessage = value; }
        }

        private string _sID_Name;
        public string ID_Name
        {
            get { return _sID_Name; }
            set { _sID_Name = value; }
        }
    }

}
