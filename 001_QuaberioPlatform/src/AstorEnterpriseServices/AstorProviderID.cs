/*
 * Calls GetGenIDOLEDB on the Astor_ProviderID.AstorProviderID component to obtain a generated ID
 * for a table and company.
 */
using System;
using System.Reflection;
using Quaberio.Platform.Diagnostics;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public class AstorProviderID : AstorEnterpriseService, IAstorProviderID
    {
        private const string PROG_ID = "Astor_ProviderID.AstorProviderID";

        public AstorProviderID() : base(PROG_ID){}
        public AstorProviderID(string server) : base(PROG_ID, server) { }

        #region IAstorProviderID Members

        /// <summary>
        /// The first four arguments are passed by value and the fifth by reference. id is seeded as
        /// -1 in that slot and stays -1 when the call fails, with error describing the failure. On
        /// success the value the component wrote into slot 4 is converted to int.
        /// </summary>
        public bool GetGenID(string hlNumber, string connectionString, int companyID, string table, out int id, out IAstorError error)
        {
            bool ok = false;
            id = -1;
            error = null;

            Object[] parameters = { hlNumber, connectionString, companyID, table, id };
            ParameterModifier p = new ParameterModifier(5);
            for (int i = 0; i < 5; i++)
            {
                p[i] = (i < 4) ? false : true;
            }
            ParameterModifier[] modifiers = { p };

            if (InvokeMethod("GetGenIDOLEDB", ref parameters, ref modifiers, out error))
            {
                ok = true;
                id = Convert.ToInt32(parameters[4]);
            }

            return ok;
        }

        #endregion
    }
}
