/*
 * Holds a company's numeric ID and name in plain backing fields with no checks; a new instance
 * starts with ID 0 and Name null until they are set.
 */
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Resources;
using Microsoft.Win32;

using System.EnterpriseServices;

namespace Quaberio.Platform.Security
{
	public class Company : ICompany
	{
        public Company()
        {
        }

        private int _ID;
        
        public int ID
        {
			get { return _ID; }
			set { _ID = value; }
		}

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
}
