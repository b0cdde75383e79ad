/*
 * Adds a user name, first name, last name and password as string properties on top of what
 * SecureApi provides. The constructor sets nothing, so each of the four stays null until assigned,
 * and the setters store values unchanged.
 */
using System.Web;
using Quaberio.TangoCloud.Model.Api;

namespace Quaberio.TangoCloud.Model
{
    public class UserCallavia : SecureApi
    {

        private string _UserName;
        private string _UserFirstName;
        private string _UserLastName;
        private string _UserPassword;


        public UserCallavia()
        {
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string UserFirstName
        {
            get { return _UserFirstName; }
            set { _UserFirstName = value; }
        }

        public string UserLastName
        {
            get { return _UserLastName; }
            set { _UserLastName = value; }
        }

        public string UserPassword
        {
            get { return _UserPassword; }
            set { _UserPassword = value; }
        }
    }
}
