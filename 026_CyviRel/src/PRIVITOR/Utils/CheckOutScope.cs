using System;
using MivaLia;

namespace PRIVITOR.Utils
{
    /// <summary>
    /// A change to an object made on its checked-out version: the scope checks the object out unless it is checked
    /// out already, and on <see cref="Commit"/> checks in what it checked out; left without a commit, it undoes its
    /// own check-out.
    /// </summary>
    public class CheckOutScope : IDisposable
    {
        private readonly LogicContext logicContext;
        private readonly bool checkedOutHere;
        private bool done;

        public CheckOutScope(LogicContext logicContext, CyviRelAPI.ObjectVersion objectVersion)
        {
            this.logicContext = logicContext;
            var objects = logicContext.Vault.ObjectOperations;
            var latest = objects.GetObjectInfo(objectVersion.ObjVer, true, false);
            if (latest.ObjectCheckedOut)
            {
                if (!latest.ObjectCheckedOutToThisUser)
                    throw new InvalidOperationException($"The object '{latest.Title}' is checked out to another user.");
                ObjectVersion = latest;
            }
            else
            {
                ObjectVersion = objects.CheckOut(objectVersion.ObjVer.ObjID);
                checkedOutHere = true;
            }
        }

        public CheckOutScope(LogicContext logicContext, CyviRelAPI.ObjVer objVer)
            : this(logicContext, logicContext.Vault.ObjectOperations.GetObjectInfo(objVer, true, false))
        {
        }

        /// <summary>The checked-out version the changes go to.</summary>
        public CyviRelAPI.ObjectVersion ObjectVersion { get; }

        /// <summary>Keeps the changes: checks in the version the scope checked out.</summary>
        public void Commit()
        {
            if (checkedOutHere && !done)
                logicContext.Vault.ObjectOperations.CheckIn(ObjectVersion.ObjVer);
            done = true;
        }

        public void Dispose()
        {
            if (checkedOutHere && !done)
                logicContext.Vault.ObjectOperations.UndoCheckout(ObjectVersion.ObjVer);
            done = true;
        }
    }
}
