/*
 * Wraps a late-bound COM component, resolved by CLSID or ProgID on a named server, and runs its
 * methods by name through reflection. Subclasses build a parameter array and a ParameterModifier
 * that marks which slots are by-ref, then call InvokeMethod. InvokeMethod creates a fresh instance
 * for the call, invokes the method and checks the returned value with VerifyResult. It then
 * disposes the instance if it is a ServicedComponent and reports any failure as an IAstorError
 * with ID 1. Out values come back in the caller's parameter array.
 */
using System;
using System.Reflection;
using System.EnterpriseServices;
using Quaberio.Platform.Diagnostics;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public abstract class AstorEnterpriseService : IAstorEntSvcInfo
    {
        private Type _astorEntSvcType;
        /// <summary>
        /// A constructor sets this once from the registry lookup. InvokeMethod instantiates it on
        /// every call, so no COM instance is kept between calls.
        /// </summary>
        protected Type AstorEntSvcType
        {
            get { return _astorEntSvcType; }
            private set { _astorEntSvcType = value; }
        }

        /// <summary>
        /// A null result counts as success. Any non-null result is cast to a two-dimensional array,
        /// and the cells in rows 4 through 7 of column 0 are joined into the error text, so the
        /// method returns false. A non-array result or a null cell throws, and InvokeMethod catches
        /// that as a failure.
        /// </summary>
        protected bool VerifyResult(object result, out object error)
        {
            error = null;

            if (result != null)
            {
                Object[,] ret = (Object[,])result;
                error = ret[4, 0].ToString() + ret[5, 0].ToString() + ret[6, 0].ToString() + ret[7, 0].ToString();
            }

            return (error == null);
        }
        protected bool InvokeMethod(string methodName,
            ref Object[] parameters, ref ParameterModifier[] modifiers,
            out IAstorError error)
        {
            bool ok = false;
            error = null;
            Object verificationError = null;
            object methodResult = null;

            // This runs outside the try block, so if the type could not be resolved or created the
            // exception reaches the caller instead of becoming an IAstorError.
            object instance = Activator.CreateInstance(AstorEntSvcType);

            try
            {
                // Slots flagged true in the modifier are passed by reference. The values the
                // component writes to them are copied back into the parameters array, which is how
                // subclasses read out-values.
                methodResult = AstorEntSvcType.InvokeMember(methodName,
                    BindingFlags.InvokeMethod, null, instance, parameters, modifiers, null, null);

                ok = VerifyResult(methodResult, out verificationError);
            }
            catch (Exception e)
            {
                // Any exception from the call or from VerifyResult becomes a failure whose text is
                // the exception message.
                ok = false;
                verificationError = e.Message;
            }
            finally
            {
                if (instance != null)
                {
                    // Disposal sits in finally so the instance is released whether the call
                    // succeeded, returned an error array or threw.
                    ServicedComponent serviced = instance as ServicedComponent;

                    if (serviced != null)
                    {
                        serviced.Dispose();
                        serviced = null;
                    }

                    instance = null;
                }
            }

            if (!ok)
            {
                // Every failure gets ID 1. The message is either the joined error cells or the
                // exception text.
                error = new AstorError() { ID = 1, Message = Convert.ToString(verificationError) };
            }

            return ok;
        }

        #region IAstorEntSvcInfo Members
        /// <summary>
        /// Resolves the COM type from the class ID on the given server. ProgID stays null for
        /// instances built this way.
        /// </summary>
        public AstorEnterpriseService(Guid clsid, string server, string logicalComponentName)
        {
            this.LogicalComponentName = logicalComponentName;
            this.ClassID = clsid;
            this.Server = server;
            this.AstorEntSvcType = Type.GetTypeFromCLSID(clsid, server);
        }
        /// <summary>
        /// ProgID counterpart of the CLSID constructor. ClassID stays Guid.Empty here.
        /// </summary>
        public AstorEnterpriseService(string progID, string server, string logicalComponentName)
        {
            this.LogicalComponentName = logicalComponentName;
            this.ProgID = progID;
            this.Server = server;
            this.AstorEntSvcType = Type.GetTypeFromProgID(progID, server);
        }
        /// <summary>
        /// The two-argument forms default the logical component name to Astor_Componentes. The
        /// one-argument forms below chain through them with an empty server string, so they get the
        /// same default.
        /// </summary>
        public AstorEnterpriseService(Guid clsid, string server)
            : this(clsid, server, "Astor_Componentes")
        { }
        public AstorEnterpriseService(string progID, string server)
            : this(progID, server, "Astor_Componentes")
        { }
        public AstorEnterpriseService(Guid clsid)
            : this(clsid, "")
        { }
        public AstorEnterpriseService(string progID)
            : this(progID, "")
        { }

    
        private string _logicalComponentName;
        public string LogicalComponentName
        {
            get { return _logicalComponentName; }
            private set { _logicalComponentName = value; }
        }

        private Guid _classID;
        public Guid ClassID
        {
            get { return _classID; }
            private set { _classID = value; }
        }
        

        private string _progID;
        public string ProgID
        {
            get { return _progID; }
            private set { _progID = value; }
        }
        

        private string _server;
        public string Server
        {
            get { return _server; }
            private set { _server = value; }
        }
        #endregion
    }
}
