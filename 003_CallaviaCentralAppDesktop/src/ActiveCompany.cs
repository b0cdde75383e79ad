/*
 * Keeps the HL number and the active company as static, process-wide state, filled from
 * command-line arguments. SetParameters reads "name=value" arguments and logs in through the
 * connection manager for the HLNumber value. Only after that succeeds, and only if a numeric
 * CompanyID is given, does it log into that company and build Company from the fetched name. A
 * missing HLNumber or CompanyID, or a failed login, returns early and leaves the later state
 * unset.
 */
using Callavia.AstorTango.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Callavia.Central.Client;

namespace Callavia.Central.AppDesktop
{
    public static class ActiveCompany
    {
        /// <summary>
        /// Keys are matched exactly and case-sensitively, so "hlnumber=5" is not recognised.
        /// </summary>
        private const string HlParameter = "HLNumber";
        private const string CompanyParameter = "CompanyID";

        public static string HlNumber { get; private set; }
        public static bool HasHlNumber => !string.IsNullOrWhiteSpace(HlNumber);
        public static Company Company { get; private set; }
        public static bool HasCompany => Company != null;

        public static void SetHlNumber(string hlNumber)
        {
            HlNumber = hlNumber;
        }

        public static void SetCompany(Company company)
        {
            Company = company;
        }

        public static void SetParameters(string[] args)
        {
            var parameters = new Dictionary<string, string>();
            foreach (var parameter in args)
            {
                // Only the first '=' matters for the key, and extra '=' parts are dropped. An
                // argument with no '=' is not a parameter and is skipped; a repeated name keeps
                // its last value.
                var split = parameter.Split('=');
                if (split.Length > 1)
                    parameters[split[0]] = split [1];
            }

            AxConnectionManager connection;
            if (parameters.ContainsKey(HlParameter))
            {
                // HlNumber is assigned before Login is tried, so it stays set even when the login
                // fails.
                HlNumber = parameters[HlParameter];
                connection = AxConnectionManager.Get(HlNumber);
                if (connection.Login())
                {
                    SetHlNumber(HlNumber);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (parameters.ContainsKey(CompanyParameter) && connection != null)
            {
                var companyId = -1;
                // A value that does not parse leaves Company unchanged with no error, e.g.
                // "CompanyID=abc".
                if (int.TryParse(parameters[CompanyParameter], out companyId))
                {
                    // The company login runs before the lookup, so it has already happened if
                    // SetActiveCompany then throws.
                    Manager.AppDesktop.LoginToEmpresa(companyId, connection.ConnStrEmpresa(companyId));
                    SetActiveCompany(companyId, connection);
                }
            }
            else
            {
                return;
            }
        }    

        public static void SetActiveCompany(int companyId, AxConnectionManager axConnManager)
        {
            // First throws when no listed company has this id; a blank name is caught by the check
            // below.
            var name = axConnManager.ObtenerEmpresas().First(x => x.Id == companyId).Name;
            if (!string.IsNullOrWhiteSpace(name))
            {
                ActiveCompany.Company = new Company()
                {
                    Id = companyId,
                    Name = name
                };
            }
            else
            {
                throw new Exception("No se pudo obtener la empresa seleccionada");
            }
        }
    }
}
