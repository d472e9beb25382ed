/*
 * Base for Graph app credential stores that share one workflow. Each public change method takes
 * Lock, checks existence through the abstract ContainsApp and GetApp, and hands the storage work
 * to the matching abstract Internal method. It then logs the outcome and raises AppChanged with
 * cloned snapshots. Failures are logged and rethrown, and the Try methods turn any exception into
 * false. Subclasses supply the queries and the storage, and the change methods call them while
 * already holding Lock.
 */
using System;
using System.Collections.Generic;

using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.Graph
{
    /// <summary>
    /// Provides the same interface for adding, removing, editing and querying credentials to access Microsoft Graph API endpoints for all cluster procecesses.
    /// </summary>
    public abstract class GraphAppRepositoryBase : IGraphAppRepository
    {
        /// <summary>
        /// Monitor locks are reentrant, so AddOrUpdate and RemoveApps can call the other locked
        /// methods while holding this one.
        /// </summary>
        protected readonly object Lock = new object();
        protected IATLog Logger;

        #region Methods / synchronized
        public abstract List<GraphAppSerial> GetApps();
        public abstract List<GraphAppSerial> GetApps(GraphAppPurpose purpose);
        public abstract GraphAppSerial GetApp(ATGuid entryId);

        /// <summary>
        /// Raised after each successful add, update or removal, on the thread that made the change
        /// and while Lock is still held.
        /// </summary>
        public event EventHandler<AppChangedEventArgs> AppChanged;

        protected void OnAppChanged(AppChangedEventArgs e)
        {
            AppChanged?.SaveInvoke(this, e);
        }

        protected GraphAppRepositoryBase(IATLog logger)
        {
            Logger = logger;
        }

        /// <summary>
        /// Throws <see cref="GraphAppAlreadyExistsException"/> if an app with the same <see cref="GraphAppSerial.EntryId"/> is already contained in
        /// this collection.
        /// </summary>
        /// <param name="newApp"></param>
        public void AddApp(GraphAppSerial newApp)
        {
            lock (Lock)
            {
                // An empty EntryId is replaced on the caller's own object, so after the call
                // newApp carries the ID that was stored.
                if (newApp.EntryId.IsEmptyGuid)
                    newApp.EntryId = ATGuid.NewGuid();

                // The duplicate check lies outside the try block, so this error is logged once
                // here and not again as an add failure.
                if (ContainsApp(newApp.EntryId))
                {
                    Logger.ERROR(ResX.Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists(newApp.EntryId));
                    throw new GraphAppAlreadyExistsException(ResX.Ids_Ex_graph_GraphAppRepositoryBase_IdAlreadyExists(newApp.EntryId));
                }

                try
                {
                    AddAppToStoreInternal(newApp);

                    Logger.INFO(ResX.Ids_Log_graph_GraphAppRepositoryBase_AppCredentialAdded(newApp.EntryId, newApp.AppId, newApp.DisplayName));
                    // The event carries no old state and a clone of the new app, so handlers
                    // cannot change the caller's object through it.
                    OnAppChanged(new AppChangedEventArgs(newApp.EntryId, AppChangeType.Created, null, (GraphAppSerial)newApp.Clone()));
                }
                catch (Exception e)
                {
                    Logger.ERROR(ResX.Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialAddFailed(newApp.EntryId, newApp.AppId, newApp.DisplayName, e));
                    // A bare throw rethrows with the original stack trace.
                    throw;
                }
            }
        }
        protected abstract void AddAppToStoreInternal(GraphAppSerial newApp);

        /// <summary>
        /// Throws <see cref="GraphAppDoesNotExistException"/> if an app with the same <see cref="GraphAppSerial.EntryId"/> 
        /// does not appear in the collection.
        /// </summary>
        /// <param name="updatedApp"></param>
        public void UpdateApp(GraphAppSerial updatedApp)
        {
            lock (Lock)
            {
                try
                {
                    if (ContainsApp(updatedApp.EntryId))
                    {
                        // The old state is cloned before the store update, so it keeps the
                        // previous values even if GetApp returns the stored instance.
                        var beforeChange = (GraphAppSerial)GetApp(updatedApp.EntryId).Clone();
                        UpdateAppInStoreInternal(updatedApp);
                        OnAppChanged(new AppChangedEventArgs(updatedApp.EntryId, AppChangeType.Updated, beforeChange, (GraphAppSerial)updatedApp.Clone()));
                    }
                    else
                    {
                        // This throw is inside the try block, so a missing app is also logged as
                        // an update warning before it reaches the caller.
                        throw new GraphAppDoesNotExistException(ResX.Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialDoesNotExist(updatedApp?.EntryId));
                    }
                }
                catch (Exception e)
                {
                    Logger.WARNING(ResX.Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialUpdateFailed(updatedApp.EntryId, updatedApp.AppId, updatedApp.DisplayName, e));
                    throw;
                }
            }
        }

        protected abstract void UpdateAppInStoreInternal(GraphAppSerial updatedApp);

        /// <summary>
        /// Updates the app if an app with the same <see cref="GraphAppSerial.EntryId"/> appears in the collection, otherwise adds it.
        /// </summary>
        /// <param name="app"></param>
        public void AddOrUpdate(GraphAppSerial app)
        {
            lock (Lock)
            {
                // The existence check and the change run under the same lock, so no other thread
                // can add or remove this ID between the two.
                if (ContainsApp(app.EntryId))
                    UpdateApp(app);
                else
                    AddApp(app);
            }
        }

        public void RemoveApps(params ATGuid[] entryIds)
        {
            lock (Lock)
            {
                // IDs are removed in order. An exception stops the loop and leaves the earlier
                // removals in place.
                foreach (var entryId in entryIds)
                    RemoveApp(entryId);
            }
        }

        /// <summary>
        /// Removes the app with the given <see cref="GraphAppSerial.EntryId"/>, if it appears in the collection.
        /// </summary>
        /// <param name="entryId"></param>
        protected void RemoveApp(ATGuid entryId, bool forceDelete = false)
        {
            lock (Lock)
            {
                try
                {
                    // An unknown ID is not an error: nothing is removed, logged or raised.
                    if (ContainsApp(entryId))
                    {
                        var beforeRemoval = GetApp(entryId);
                        RemoveAppFromStoreInternal(beforeRemoval, entryId, forceDelete);

                        Logger.INFO(ResX.Ids_Log_graph_GraphAppRepositoryBase_AppCredentialRemoved(entryId, beforeRemoval.AppId, beforeRemoval.DisplayName));
                        OnAppChanged(new AppChangedEventArgs(entryId, AppChangeType.Deleted, (GraphAppSerial)beforeRemoval.Clone(), null));
                    }
                }
                catch (Exception e)
                {
                    Logger.WARNING(ResX.Ids_Ex_graph_GraphAppRepositoryBase_AppCredentialRemoveFailed(entryId, e));
                    throw;
                }
            }
        }

        protected abstract void RemoveAppFromStoreInternal(GraphAppSerial toBeRemoved, ATGuid entryId, bool forceDelete);

        /// <summary>
        /// The Try methods return false for any exception, for example a duplicate ID in AddApp or
        /// a missing app in UpdateApp, instead of throwing.
        /// </summary>
        public bool TryAddApp(GraphAppSerial newApp)
        {
            try
            {
                AddApp(newApp);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool TryUpdateApp(GraphAppSerial updatedApp)
        {
            try
            {
                UpdateApp(updatedApp);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool TryRemoveApp(ATGuid entryId)
        {
            try
            {
                // RemoveApp runs without forceDelete here and returns normally for an absent ID,
                // so this also reports true in that case.
                RemoveApp(entryId);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion  Methods / synchronized

        /// <summary>
        /// The change methods call this while holding Lock.
        /// </summary>
        public abstract bool ContainsApp(ATGuid entryId);
    }
}
