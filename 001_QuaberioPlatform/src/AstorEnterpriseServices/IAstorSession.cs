/*
 * Contract for the session operations that AstorSession implements. Each operation returns success
 * as a bool and hands back data through out or ref parameters. Login yields a client descriptor
 * that Logout, RegisterApp, UnregisterApp, LogicalComponentNameToClassID and GetSessionInfo take
 * as their first argument.
 */
using System;
using System.Collections.Generic;
using Quaberio.Platform.Diagnostics;
using Quaberio.Platform.Security;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public interface IAstorSession
    {
        bool IsValidUser(
            string hlNumber,
            string username,
            string password,
            string terminal,
            out IList<ICompany> companies,
            out IUser user,
            out IAstorError error);

        bool Login(
            string hlNumber,
            string username,
            string password,
            string terminal,
            string company,
            out string clientDescriptor,
            out IAstorError error);
        
        bool Logout(
            string clientDescriptor,
            out IAstorError error);

        bool RegisterApp(
            string clientDescriptor,
            int attrID,
            out IAstorError error);

        bool UnregisterApp(
            string clientDescriptor,
            int attrID,
            out IAstorError error);

        /// <summary>
        /// Declares no error out parameter, so callers learn only success or failure.
        /// </summary>
        bool GetServers(
            string hlNumber,
            out IList<IServer> servers);

        string LogicalComponentNameToClassID(
            string clientDescriptor,
            string logicalComponentName,
            string tipoObjNeg);
        
        /// <summary>
        /// permissions is ref so the caller's array can be replaced with the one the session
        /// returns.
        /// </summary>
        bool GetSessionInfo(
            string clientDescriptor, 
            ref Object[,] permissions, 
            out string connectionStringOleDB, 
            out string connectionStringSqlClient, 
            out string countryCode,
            out IAstorError error);
    }
}
