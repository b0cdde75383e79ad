/*
 * Exposes the session operations of the Astor_ServerManager.AstorSession COM component: validating
 * users, logging in and out, registering applications, listing servers, resolving component class
 * IDs and reading session information. Each method fills an object array in the order the
 * component method takes and marks the trailing out slots as by-ref in a ParameterModifier. It
 * then calls the inherited InvokeMethod and, on success, reads results back from the same array by
 * index. Login returns a client descriptor that the later session calls take as their first
 * argument. ADO recordsets returned by the component are turned into Company and Server lists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Quaberio.Platform.Diagnostics;
using Quaberio.Platform.Security;
using ADODB;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public class AstorSession : AstorEnterpriseService, IAstorSession, IAuthenticationProvider
    {
        private const string PROG_ID = "Astor_ServerManager.AstorSession";

        public AstorSession() : base(PROG_ID) { }
        public AstorSession(string server) : base(PROG_ID, server) { }

        #region IAstorSession Protected Members

        /// <summary>
        /// Reads each record by column position: field 0 is cast to int for the ID and field 1 to
        /// string for the name. A null argument yields an empty list. MoveFirst rewinds the cursor
        /// before the walk to EOF, and the casts throw if a field holds DBNull or another type.
        /// </summary>
        protected IList<ICompany> ObjectToCompanies(Object companies)
        {
            IList<ICompany> cos = new List<ICompany>();

            if (companies != null)
            {
                ICompany c;
                Recordset rsCompanies = (Recordset)companies;
  
                rsCompanies.MoveFirst();
                while (!rsCompanies.EOF)
                {
                    c = new Company() 
                    { 
                        ID = (int)rsCompanies.Fields[0].Value , 
                        Name = (string)rsCompanies.Fields[1].Value
                    };

                    cos.Add(c);

                    rsCompanies.MoveNext();
                }
            }

            return cos;
        }

        /// <summary>
        /// Walks the recordset like ObjectToCompanies but reads columns by name. DBMS and
        /// ComponentesMTS are true only when the column holds exactly "SI"; any other text,
        /// including a different case, gives false.
        /// </summary>
        protected IList<IServer> ObjectToServers(Object servers)
        {
            IList<IServer> svs = new List<IServer>();

            if (servers != null)
            {
                IServer s;
                Recordset rsServers = (Recordset)servers;

                rsServers.MoveFirst();
                while (!rsServers.EOF)
                {
                    s = new Server() 
                    { 
                        ID = (int)rsServers.Fields["Id_Server"].Value, 
                        Name = (string)rsServers.Fields["Nombre"].Value,
                        IP = (string)rsServers.Fields["IP"].Value,
                        DBMS = ((string)rsServers.Fields["TipoBDDB"].Value == "SI"),
                        ComponentesMTS = ((string)rsServers.Fields["ServerCORBAEmbedded"].Value == "SI")
                    };

                    svs.Add(s);

                    rsServers.MoveNext();
                }
            }

            return svs;
        }

        #endregion
        #region IAuthenticationProvider Members

        /// <summary>
        /// Reports the component's ProgID as the authentication type name.
        /// </summary>
        public string AuthenticationType => PROG_ID;

        public bool IntegratedSecurity => false;

        /// <summary>
        /// Delegates unchanged to IsValidUser, so both interfaces share one code path.
        /// </summary>
        public bool AuthenticateUser(string hlNumber, string username, string password, string terminal, out IList<ICompany> companies, out IUser user, out IAstorError error)
        {
            return IsValidUser(hlNumber, username, password, terminal, out companies, out user, out error);
        }

        #endregion
        #region IAstorSession Members

        /// <summary>
        /// Passes ten arguments. Slots 0 to 4 go by value: hlNumber, the prefixed username,
        /// terminal, password and a literal 0. Slots 5 to 9 are by-ref. On success the bool in slot
        /// 5 is returned, slot 7 becomes the user ID and slot 8 the description, and slot 6 is read
        /// as a companies recordset. The user's Name is the prefixed value, so "jdoe" becomes
        /// "0-jdoe". On failure the method returns false with companies and user null and error
        /// set.
        /// </summary>
        public bool IsValidUser(string hlNumber, string username, string password, string terminal, out IList<ICompany> companies, out IUser user, out IAstorError error)
        {
            bool ok = false;
            companies = null;
            user = null;
            error = null;

            /* Todos los usuarios del sistema AStor deben pertenecer a la compañía 0 */
            username = "0-" + username;
            
            /* Parámetros para el método */
            Object companiesParameter = null;
            Object loggedInParameter=null;
            Object ssidParameter=null;
            Object userDescriptionParameter=null;
            Object countryOriginParameter = null;
            // Terminal comes before password in this array, the reverse of the order Login uses.
            Object[] parameters = { hlNumber, username, terminal, password, 0, companiesParameter, 
                                     loggedInParameter, ssidParameter, userDescriptionParameter, countryOriginParameter};
            ParameterModifier p = new ParameterModifier(10);
            for (int i = 0; i < 10; i++)
            {
                // i < 5 gives false for slots 0–4 and true for slots 5–9.
                p[i] = (i < 5) ? false : true;
            }
            ParameterModifier[] modifiers = { p };
            
            /* Invocación del método */
            if (InvokeMethod("IsValidUserOLEDB", ref parameters, ref modifiers, out error))
            {
                ok = (bool)parameters[5];

                user = new User() { 
                    ID = (int)parameters[7], 
                    Name = username,
                    Description = (string)parameters[8]
                };

                companies = ObjectToCompanies(parameters[6]);
            }

            return ok;
        }
        /// <summary>
        /// Unlike IsValidUser, the username is sent without the "0-" prefix. Slots 0–4 carry
        /// hlNumber, username, password, terminal and company, and slots 5–9 are by-ref. On success
        /// slot 5 is converted to the return value and slot 6 to the client descriptor. On failure
        /// the descriptor stays null.
        /// </summary>
        public bool Login(string hlNumber, string username, string password, string terminal, string company, out string clientDescriptor,
            out IAstorError error)
        {
            bool ok = false;
            clientDescriptor = null;
            error = null;

            /* Parámetros para el método */
            Object loggedInParameter=null;
            Object ssidParameter=null;
            Object userDescriptionParameter=null;
            Object userIdParameter=null;
            Object[] parameters = { hlNumber, username, password, terminal, company, 
                                     loggedInParameter, clientDescriptor, 
                                     ssidParameter, userDescriptionParameter, userIdParameter};
            ParameterModifier p = new ParameterModifier(10);
            for (int i = 0; i < 10; i++)
            {
                p[i] = (i < 5) ? false : true;
            }
            ParameterModifier[] modifiers = { p };

            /* Invocación del método */
            if (InvokeMethod("LoginOLEDB", ref parameters, ref modifiers, out error))
            {
                ok = Convert.ToBoolean(parameters[5]);
                clientDescriptor = Convert.ToString(parameters[6]);
            }

            return ok;
        }
        /// <summary>
        /// Sends only the client descriptor, by value, and returns InvokeMethod's result directly.
        /// </summary>
        public bool Logout(string clientDescriptor, out IAstorError error)
        {
            error = null;

            /* Parámetros para el método */
            Object[] parameters = { clientDescriptor };
            ParameterModifier p = new ParameterModifier(1);
            for (int i = 0; i < 1; i++)
            {
                p[i] = false;
            }
            ParameterModifier[] modifiers = { p };

            /* Invocación del método */
            return InvokeMethod("LogoutOLEDB", ref parameters, ref modifiers, out error);
        }
        /// <summary>
        /// Both arguments go by value. Success only means the call neither threw nor returned an
        /// error array.
        /// </summary>
        public bool RegisterApp(string clientDescriptor, int attrID, out IAstorError error)
        {
            error = null;

            Object[] parameters = { clientDescriptor, attrID };

            ParameterModifier p = new ParameterModifier(2);
            for (int i = 0; i < 2; i++)
            {
                p[i] = false;
            }
            ParameterModifier[] modifiers = { p };

            return InvokeMethod("RegisterAppOLEDB", ref parameters, ref modifiers, out error);
        }
        /// <summary>
        /// Mirrors RegisterApp, calling UnregisterAppOLEDB with the same two by-value arguments.
        /// </summary>
        public bool UnregisterApp(string clientDescriptor, int attrID, out IAstorError error)
        {
            error = null;

            Object[] parameters = { clientDescriptor, attrID };

            ParameterModifier p = new ParameterModifier(2);
            for (int i = 0; i < 2; i++)
            {
                p[i] = false;
            }
            ParameterModifier[] modifiers = { p };

            return InvokeMethod("UnregisterAppOLEDB", ref parameters, ref modifiers, out error);
        }

        /// <summary>
        /// Slot 1 is a by-ref slot that receives a servers recordset. Any IAstorError from the call
        /// is dropped, so on failure callers see only false and a null list.
        /// </summary>
        public bool GetServers(string hlNumber, out IList<IServer> servers)
        {
            bool ok = false;
            servers = null;
            IAstorError error = null;

            Object sQueryReturn = null;

            Object[] parameters = { hlNumber, sQueryReturn };

            ParameterModifier p = new ParameterModifier(2);
            p[0] = false;
            p[1] = true;

            ParameterModifier[] modifiers = { p };

            if (InvokeMethod("GetServersOLEDB", ref parameters, ref modifiers, out error))
            {
                ok = true;

                servers = ObjectToServers(parameters[1]);
            }

            return ok;
        }
        /// <summary>
        /// Sends three inputs by value and takes three outputs by reference. Only the sixth slot is
        /// returned. A failed call returns the empty string and its error is discarded.
        /// </summary>
        public string LogicalComponentNameToClassID(string clientDescriptor, string logicalComponentName, string tipoObjNeg)
        {
            string classID = "";
            IAstorError error = null;

            string computerName = "";
            string remoteServerOleDB = "";
            string remoteServerSqlClient = "";

            Object[] parameters = { clientDescriptor, logicalComponentName, tipoObjNeg, computerName, remoteServerOleDB, remoteServerSqlClient };
            ParameterModifier p = new ParameterModifier(6);

            for (int i = 0; i < 6; i++)
            {
                p[i] = (i < 3) ? false : true;
            }

            ParameterModifier[] modifiers = { p };

            if (InvokeMethod("logicalComponentNameToClassIDOLEDB", ref parameters, ref modifiers, out error))
            {
                classID = Convert.ToString(parameters[5]);
            }

            return classID;
        }
        /// <summary>
        /// Only the client descriptor in slot 0 goes by value; every other slot is by-ref. That
        /// includes permissions, which is sent in and replaced with the array the component
        /// returns. The connection strings and country code come from slots 2–4. On failure they
        /// stay empty and permissions keeps its incoming value.
        /// </summary>
        public bool GetSessionInfo(string clientDescriptor, ref Object[,] permissions, out string connectionStringOleDB, out string connectionStringSqlClient,
            out string countryCode, out IAstorError error)
        {
            bool ok = false;
            connectionStringOleDB = "";
            connectionStringSqlClient = "";
            countryCode = "";

            string customerConStr = "";

            Object[] parameters = { clientDescriptor, permissions, connectionStringOleDB, connectionStringSqlClient, countryCode, customerConStr };
            ParameterModifier p = new ParameterModifier(6);

            for (int i = 0; i < 6; i++)
            {
                // i == 0 gives false only for slot 0, so slots 1–5 are by-ref.
                p[i] = (i == 0) ? false : true;
            }

            ParameterModifier[] modifiers = { p };

            if (InvokeMethod("GetSessionInfoOLEDB", ref parameters, ref modifiers, out error))
            {
                permissions = (Object[,])parameters[1];
                connectionStringOleDB = Convert.ToString(parameters[2]);
                connectionStringSqlClient = Convert.ToString(parameters[3]);
                countryCode = Convert.ToString(parameters[4]);

                ok = true;
            }

            return ok;
        }

        #endregion
    }
}
