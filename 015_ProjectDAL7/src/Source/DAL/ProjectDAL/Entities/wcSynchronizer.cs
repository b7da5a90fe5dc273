/*
 * Synchronizes a fixed sequence of project collections between a local and a remote database,
 * passing a separate pair of conflict connections to each collection's own Sync call.
 * SynchronizeAll handles the collections one at a time. For each one it raises a coarse progress
 * event, builds a DALCollectionGroup around a new instance of that collection type and connects it
 * to the four connection elements. It then routes the local collection's detailed progress into
 * the synchronizer's own event, runs Sync against the remote counterpart and stores the returned
 * SyncStats. Each collection has its own try/catch, so an exception becomes a failed SyncStats
 * entry, clears IsOK, and the run moves on to the next collection. The caller gets back one
 * SyncStats per collection in block order, and reads IsOK to learn whether any step threw.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    /// <summary>
    /// Keeps no connection state between calls: the connections arrive as arguments to
    /// SynchronizeAll, and the instance holds only two status flags and two progress events. Coarse
    /// subscribers see one message per collection. Fine subscribers see whatever each collection
    /// reports, plus one closing Done message.
    /// </summary>
    public class wcSynchronizer
    {
        /// <summary> Raised before each collection is synchronized </summary>
        public event DALSyncProgressHandler SyncProgressGross;

        /// <summary> Raised with the detailed progress of the collection being synchronized </summary>
        public event DALSyncProgressHandler SyncProgressFine;

        /// <summary>
        /// Reset to true at the start of every SynchronizeAll call and set to false in the catch of
        /// any collection whose step threw. After a run it is true only if no collection raised an
        /// exception. It reflects nothing about conflicts or counts recorded inside a SyncStats
        /// that Sync returned normally.
        /// </summary>
        public bool IsOK
        {
            get;
            set;
        }
        /// <summary>
        /// Reset to false at the start of each SynchronizeAll call, together with IsOK, before the
        /// connection null checks run.
        /// </summary>
        public bool HasFailures
        {
            get;
            set;
        }

        /// <summary>
        /// Runs each collection's Sync in a fixed order and returns the SyncStats in that same
        /// order. dir and confDir go unchanged to every collection, so one direction and one
        /// conflict rule apply to the whole run. Only a null local or remote connection escapes to
        /// the caller as an exception. Any exception raised while handling a single collection is
        /// caught and recorded instead of rethrown.
        /// </summary>
        public List<SyncStats> SynchronizeAll(
            esConnectionElement         LocalDbConnection,
            esConnectionElement         RemoteDbConnection,
            esConnectionElement         LocalConflictsDbConnection,
            esConnectionElement         RemoteConflictsDbConnection,
            SyncDirection               dir,
            ConflictDirective           confDir)
        {
            // Gets exactly one entry per collection block: either the SyncStats from Sync or a
            // failure entry built in that block's catch. Nothing after the Add inside a try can
            // throw, so a block never adds both.
            List<SyncStats> syncStatsList = new List<SyncStats>();

            // Shared by all blocks. Every block assigns it before adding it, so no value carries
            // over from one collection into the next.
            SyncStats ss = null;

            // Index of the next coarse message. It is post-incremented inside the event's argument
            // list, so the first collection reports 0 and the second reports 1. It advances only
            // when SyncProgressGross has a subscriber at that moment.
            int gross_cur_incr = 0;
            // Passed unchanged as the maximum of every coarse progress message.
            int gross_max = 35;

            // Both flags are reset before the null checks. A call that throws for a null
            // connection therefore leaves IsOK true and HasFailures false from this reset.
            this.HasFailures = false;
            this.IsOK = true;

            // These checks run before any event is raised or any group is built. A missing
            // connection aborts the whole call with an exception rather than producing failed
            // SyncStats entries.
            if (LocalDbConnection == null)
            {
                throw new NullReferenceException("Local Database Connection is Null");
            }
            if (RemoteDbConnection == null)
            {
                throw new NullReferenceException("Remote Database Connection is Null");
            }

            // The two conflict connections get no null check here and are passed as given to every
            // Connect call; if Connect throws for one, that collection's catch records it. The
            // group variable is reassigned at the top of every block, so it only refers to the
            // current or most recent collection's group.
            DALCollectionGroup dalCollGrp = null;

            // Each collection runs in its own try. An exception from a progress handler, Connect,
            // a cast or Sync ends only that collection's step, and the next block still runs with
            // the same connections.
            try
            {
                // Without this null check, raising an event that has no subscribers would throw
                // NullReferenceException, and the catch would mark the collection failed before
                // any work. With a subscriber, this message carries index 0 and maximum 35.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing BOMDetailCollection"));
                }

                // A new instance of the collection type is handed to the group. The casts below
                // rely on the group exposing its local, remote and conflict collections as that
                // same type.
                dalCollGrp = new DALCollectionGroup(new BOMDetailCollection());

                // Connect is called before any of the group's collections are read. If it throws,
                // no progress handler has been attached yet, and the catch records the failure.
                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // If LocalColl is not a BOMDetailCollection, the cast throws InvalidCastException,
                // and the catch below handles it like any other failure.
                BOMDetailCollection local = (BOMDetailCollection)dalCollGrp.LocalColl;
                // Attaching the handler routes this collection's detailed progress through
                // SyncProgress, which re-raises it on SyncProgressFine with the collection still
                // as sender.
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Sync runs on the local collection, with the remote one as its counterpart and
                // the caller's direction and conflict directive. Both conflict collections come
                // from the same group.
                ss = local.Sync((BOMDetailCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (BOMDetailCollection)dalCollGrp.LocalConflictColl, (BOMDetailCollection)dalCollGrp.RemoteConflictColl);
                // The entry is added only after Sync returns, so a Sync that throws never leaves a
                // partial entry for this collection.
                syncStatsList.Add(ss);

                // Clearing the reference after success drops this group before the next one is
                // built. After a failure, the next block's assignment replaces it anyway.
                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                // The failure entry takes the same position in the list that a successful
                // SyncStats would have taken, so list positions stay aligned with block order.
                ss = new SyncStats();
                ss.Failed = true;
                // The exception object is not kept; only its Message is appended to a fixed
                // prefix. For example, the result is "BOMDetailCollection FAILED with message: "
                // followed by ex.Message.
                ss.CollectionName = "BOMDetailCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                // The exception is not rethrown. No later block sets IsOK back to true, so it
                // stays false for the rest of the run.
                this.IsOK = false;
            }

            try
            {
                // gross_cur_incr counts only messages actually raised. If nobody listened during
                // the BOMDetailCollection step, this message gets index 0, not 1.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing BOMMasterCollection"));
                }

                // Every block builds a fresh DALCollectionGroup; no group is reused across
                // collection types.
                dalCollGrp = new DALCollectionGroup(new BOMMasterCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                BOMMasterCollection local = (BOMMasterCollection)dalCollGrp.LocalColl;
                // As in every block, the handler is attached after Connect and before Sync, so
                // progress reported during Sync reaches SyncProgressFine.
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((BOMMasterCollection)dalCollGrp.RemoteColl, dir, confDir,
                (BOMMasterCollection)dalCollGrp.LocalConflictColl, (BOMMasterCollection)dalCollGrp.RemoteConflictColl);
                // This is the second entry of the result list, matching the order of the blocks.
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The prefix is a literal, so it reads "BOMMasterCollection" whether the exception
                // came from the event handler, Connect, a cast or Sync.
                ss.CollectionName = "BOMMasterCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // When every earlier message was raised, this one carries index 2 against the same
                // maximum of 35.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CableNoFormatMasterCollection"));
                }

                // The master collection is handled in this block, and its detail collection in the
                // next; both go through identical steps.
                dalCollGrp = new DALCollectionGroup(new CableNoFormatMasterCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                CableNoFormatMasterCollection local = (CableNoFormatMasterCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Whatever Sync returns is added as is. A null return would become a null entry at
                // this position in the list.
                ss = local.Sync((CableNoFormatMasterCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CableNoFormatMasterCollection)dalCollGrp.LocalConflictColl, (CableNoFormatMasterCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                // A failure here does not stop CableNoFormatDetailCollection from being attempted
                // next with the same connections.
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "CableNoFormatMasterCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 3 if a subscriber was attached for every earlier
                // message.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CableNoFormatDetailCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new CableNoFormatDetailCollection());

                // The same four connection elements go to every block. This method itself neither
                // opens nor closes any connection.
                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection, LocalConflictsDbConnection, RemoteConflictsDbConnection);

                CableNoFormatDetailCollection local = (CableNoFormatDetailCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((CableNoFormatDetailCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CableNoFormatDetailCollection)dalCollGrp.LocalConflictColl, (CableNoFormatDetailCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                // Reaching the catch still grows the list by exactly one, so the
                // one-entry-per-collection rule holds on failure too.
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "CableNoFormatDetailCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 4 when all earlier messages were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SystemsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SystemsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // local is scoped to this try block, which lets each block declare its own typed
                // variable under the same name.
                SystemsCollection local = (SystemsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((SystemsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SystemsCollection)dalCollGrp.LocalConflictColl, (SystemsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                // After this assignment, the method no longer holds a reference to the
                // SystemsCollection group.
                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A failure in SystemsCollection does not skip CircuitsCollection,
                // CablesCollection or any later block; each block succeeds or fails on its own.
                ss.CollectionName = "SystemsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 5 when a subscriber was present for the whole run so
                // far.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CircuitsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new CircuitsCollection());

                // If Connect throws, the handler line below never runs, so a collection that fails
                // at this point produces no fine progress.
                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                CircuitsCollection local = (CircuitsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The same dir and confDir reach every collection; there is no per-collection
                // override.
                ss = local.Sync((CircuitsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CircuitsCollection)dalCollGrp.LocalConflictColl, (CircuitsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "CircuitsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // Event handlers run synchronously inside this try. A handler that throws sends
                // control to this block's catch, which marks CablesCollection as failed even
                // though Sync was never called.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CablesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new CablesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // The cast happens after Connect, so a type mismatch is reported only once the
                // group has already been connected.
                CablesCollection local = (CablesCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((CablesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CablesCollection)dalCollGrp.LocalConflictColl, (CablesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Only the Message text is kept; the stack trace and any inner exception are lost
                // from the result.
                ss.CollectionName = "CablesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 7 with a subscriber attached throughout.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CableConductorsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new CableConductorsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                CableConductorsCollection local = (CableConductorsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The argument order is the same in every block: remote collection, then direction
                // and conflict directive, then the local-conflict and remote-conflict collections.
                ss = local.Sync((CableConductorsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CableConductorsCollection)dalCollGrp.LocalConflictColl, (CableConductorsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "CableConductorsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                // Each catch clears IsOK independently, so any number of failures leaves the same
                // single false value.
                this.IsOK = false;
            }

            try
            {
                // Coarse messages are raised before the work starts. Their text names the
                // collection about to be synchronized, not one that has finished.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing ChasesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new ChasesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                ChasesCollection local = (ChasesCollection)dalCollGrp.LocalColl;
                // During this step, SyncProgressFine subscribers see the ChasesCollection instance
                // as sender, because SyncProgress forwards the sender unchanged.
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((ChasesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (ChasesCollection)dalCollGrp.LocalConflictColl, (ChasesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The message is appended directly. If ex.Message is empty, the name ends right
                // after the colon and space.
                ss.CollectionName = "ChasesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 9 when every earlier message was raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing DefaultDisplaySettingsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new DefaultDisplaySettingsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                DefaultDisplaySettingsCollection local = (DefaultDisplaySettingsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The result of Sync is the only SyncStats this block produces. This method
                // neither inspects nor changes it before storing it.
                ss = local.Sync((DefaultDisplaySettingsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (DefaultDisplaySettingsCollection)dalCollGrp.LocalConflictColl, (DefaultDisplaySettingsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text keeps the full type name, for example
                // "DefaultDisplaySettingsCollection FAILED with message: " followed by the
                // exception's Message.
                ss.CollectionName = "DefaultDisplaySettingsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 10 when all earlier messages were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing DiscrepancyReportCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new DiscrepancyReportCollection());

                // Connect receives the conflict connections even if they are null, since this
                // method checked only the local and remote ones.
                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                DiscrepancyReportCollection local = (DiscrepancyReportCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((DiscrepancyReportCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (DiscrepancyReportCollection)dalCollGrp.LocalConflictColl, (DiscrepancyReportCollection)dalCollGrp.RemoteConflictColl);
                // A successful step adds its entry here, at the eleventh position of the list.
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "DiscrepancyReportCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                // After this catch, execution continues with DrawingRevisionsCollection; no block
                // depends on an earlier block's success.
                this.IsOK = false;
            }

            try
            {
                // This message carries index 11 with an uninterrupted subscriber.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing DrawingRevisionsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new DrawingRevisionsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // If LocalColl is null, the cast yields null and the next line throws
                // NullReferenceException; the catch below records that as a failure.
                DrawingRevisionsCollection local = (DrawingRevisionsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((DrawingRevisionsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (DrawingRevisionsCollection)dalCollGrp.LocalConflictColl, (DrawingRevisionsCollection)dalCollGrp.RemoteConflictColl);
                // Adding is the last step that uses ss in the try, so the catch builds its own new
                // instance rather than reusing this one.
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure for DrawingRevisionsCollection shows up both in this entry and in IsOK;
                // nothing else in the method records it.
                ss.CollectionName = "DrawingRevisionsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 12 when every earlier message was raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing ProjectInfoCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new ProjectInfoCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // This block reads LocalColl only once, so a single typed variable serves both the
                // subscription and the Sync call.
                ProjectInfoCollection local = (ProjectInfoCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((ProjectInfoCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (ProjectInfoCollection)dalCollGrp.LocalConflictColl, (ProjectInfoCollection)dalCollGrp.RemoteConflictColl);
                // ProjectInfoCollection's stats land at the thirteenth list position.
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "ProjectInfoCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                // Any exception type, including a cast or null-reference error from this block, is
                // handled the same way.
                this.IsOK = false;
            }

            try
            {
                // This message carries index 13 with a subscriber present for every earlier
                // message.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing DrawingsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new DrawingsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                DrawingsCollection local = (DrawingsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Sync is called on the local collection, so the local side is always the
                // receiver, whatever the direction argument says.
                ss = local.Sync((DrawingsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (DrawingsCollection)dalCollGrp.LocalConflictColl, (DrawingsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text for this block names DrawingsCollection, not
                // DrawingRevisionsCollection, so the two entries stay distinguishable in the list.
                ss.CollectionName = "DrawingsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 14 when all earlier messages were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing GroupsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new GroupsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // A cast failure here is indistinguishable in the result from a Sync failure,
                // except through the exception's Message text.
                GroupsCollection local = (GroupsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((GroupsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (GroupsCollection)dalCollGrp.LocalConflictColl, (GroupsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The entry for GroupsCollection keeps the same list position whether it succeeded
                // or failed.
                ss.CollectionName = "GroupsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 15 with a subscriber attached throughout.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing NamedPathsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new NamedPathsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                NamedPathsCollection local = (NamedPathsCollection)dalCollGrp.LocalColl;
                // Each local collection gets its own subscription to the same forwarding method,
                // so SyncProgressFine receives reports from one collection after another.
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((NamedPathsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (NamedPathsCollection)dalCollGrp.LocalConflictColl, (NamedPathsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A NamedPathsCollection failure leaves the Permissions blocks that follow
                // unaffected.
                ss.CollectionName = "NamedPathsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 16 when all earlier messages were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing PermissionsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new PermissionsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                PermissionsCollection local = (PermissionsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Both conflict collections are cast to PermissionsCollection; a mismatch in
                // either one throws before Sync starts.
                ss = local.Sync((PermissionsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (PermissionsCollection)dalCollGrp.LocalConflictColl, (PermissionsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The recorded text starts with "PermissionsCollection FAILED with message: ", so
                // a consumer can find failed entries by Failed or by that suffix.
                ss.CollectionName = "PermissionsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 17 with an uninterrupted subscriber.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing PermissionValueEnumsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new PermissionValueEnumsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                PermissionValueEnumsCollection local = (PermissionValueEnumsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Entries from PermissionsCollection and PermissionValueEnumsCollection come from
                // separate Sync calls and separate groups.
                ss = local.Sync((PermissionValueEnumsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (PermissionValueEnumsCollection)dalCollGrp.LocalConflictColl, (PermissionValueEnumsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Only the message of the outermost exception is kept here.
                ss.CollectionName = "PermissionValueEnumsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 18 when every earlier message was raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing AccountInfoCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new AccountInfoCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                AccountInfoCollection local = (AccountInfoCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // AccountInfoCollection runs under the same dir and confDir as every other
                // collection.
                ss = local.Sync((AccountInfoCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (AccountInfoCollection)dalCollGrp.LocalConflictColl, (AccountInfoCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A failure entry records Failed and CollectionName; this code sets no other
                // SyncStats member.
                ss.CollectionName = "AccountInfoCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 19 with a subscriber present throughout.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing ProjectRevisionsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new ProjectRevisionsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                ProjectRevisionsCollection local = (ProjectRevisionsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Each Sync call finishes before the next block begins, because the calls are made
                // one after another with no concurrency in this method.
                ss = local.Sync((ProjectRevisionsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (ProjectRevisionsCollection)dalCollGrp.LocalConflictColl, (ProjectRevisionsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The list keeps its one-entry-per-block shape even when every block up to here
                // has failed.
                ss.CollectionName = "ProjectRevisionsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // This message carries index 20 when all earlier messages were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing ProjectSettingsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new ProjectSettingsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                ProjectSettingsCollection local = (ProjectSettingsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // ProjectSettingsCollection is synchronized separately from
                // TblProjectPrefsCollection, which is handled much later in the sequence.
                ss = local.Sync((ProjectSettingsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (ProjectSettingsCollection)dalCollGrp.LocalConflictColl, (ProjectSettingsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The exception is swallowed; only the text built here reports it.
                ss.CollectionName = "ProjectSettingsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // Coarse progress for ProjectSignalTypesCollection is raised before its group
                // exists, so a handler sees the message even if Connect later fails.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing ProjectSignalTypesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new ProjectSignalTypesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                ProjectSignalTypesCollection local = (ProjectSignalTypesCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Any result Sync returns is stored without checking its Failed flag.
                ss = local.Sync((ProjectSignalTypesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (ProjectSignalTypesCollection)dalCollGrp.LocalConflictColl, (ProjectSignalTypesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A failed ProjectSignalTypesCollection step does not change how
                // RelatedProjectsCollection is handled next.
                ss.CollectionName = "ProjectSignalTypesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // Each coarse message is sent with this synchronizer as sender, unlike fine
                // progress, which carries the collection as sender.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing RelatedProjectsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new RelatedProjectsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                // RelatedProjectsCollection and RelatedProjectsSettingsCollection are processed in
                // consecutive blocks, each with its own group.
                RelatedProjectsCollection local = (RelatedProjectsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((RelatedProjectsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (RelatedProjectsCollection)dalCollGrp.LocalConflictColl, (RelatedProjectsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text for this block names RelatedProjectsCollection only, even though
                // the settings collection follows right after.
                ss.CollectionName = "RelatedProjectsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The message text repeats the collection type name, so subscribers can tell the
                // steps apart without the index.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing RelatedProjectsSettingsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new RelatedProjectsSettingsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                RelatedProjectsSettingsCollection local = (RelatedProjectsSettingsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Sync receives the caller's conflict directive unchanged for this collection as
                // for every other one.
                ss = local.Sync((RelatedProjectsSettingsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (RelatedProjectsSettingsCollection)dalCollGrp.LocalConflictColl, (RelatedProjectsSettingsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // IsOK was possibly already false from an earlier block; this assignment keeps it
                // false.
                ss.CollectionName = "RelatedProjectsSettingsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The coarse message for SalesMasterDataCollection goes out before
                // SalesRowDataCollection's in the next block.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SalesMasterDataCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SalesMasterDataCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SalesMasterDataCollection local = (SalesMasterDataCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The remote collection is read from the same group as the local one, so both
                // sides come from one Connect call.
                ss = local.Sync((SalesMasterDataCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SalesMasterDataCollection)dalCollGrp.LocalConflictColl, (SalesMasterDataCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The message text comes from whatever threw first in this block: the handler,
                // Connect, a cast or Sync.
                ss.CollectionName = "SalesMasterDataCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The counter keeps growing by one per raised message, regardless of earlier
                // failures.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SalesRowDataCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SalesRowDataCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SalesRowDataCollection local = (SalesRowDataCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // SalesRowDataCollection gets no data from SalesMasterDataCollection's result;
                // each Sync call is independent in this method.
                ss = local.Sync((SalesRowDataCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SalesRowDataCollection)dalCollGrp.LocalConflictColl, (SalesRowDataCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // On failure, SalesRowDataCollection still contributes exactly one list entry.
                ss.CollectionName = "SalesRowDataCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // A throwing coarse handler would also fail SettingsValueEnumsCollection before
                // its group is built.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SettingsValueEnumsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SettingsValueEnumsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SettingsValueEnumsCollection local = (SettingsValueEnumsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The entry added after this call is the SyncStats Sync returned, with no changes
                // made here.
                ss = local.Sync((SettingsValueEnumsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SettingsValueEnumsCollection)dalCollGrp.LocalConflictColl, (SettingsValueEnumsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // IsOK is cleared the same way whichever collection failed, so it cannot tell
                // which one failed; the list entries can.
                ss.CollectionName = "SettingsValueEnumsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // SysNameFormatMasterCollection is announced and processed before its detail
                // collection in the next block.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SysNameFormatMasterCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SysNameFormatMasterCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SysNameFormatMasterCollection local = (SysNameFormatMasterCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Both conflict collections for this type come from the one group built above.
                ss = local.Sync((SysNameFormatMasterCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SysNameFormatMasterCollection)dalCollGrp.LocalConflictColl, (SysNameFormatMasterCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text starts with "SysNameFormatMasterCollection", so it matches this
                // block even when the detail block fails too.
                ss.CollectionName = "SysNameFormatMasterCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The detail collection's coarse message follows the master's, with the counter
                // one higher when both were raised.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SysNameFormatDetailCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SysNameFormatDetailCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SysNameFormatDetailCollection local = (SysNameFormatDetailCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Sync runs with the same four connection elements behind its group as every other
                // collection.
                ss = local.Sync((SysNameFormatDetailCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SysNameFormatDetailCollection)dalCollGrp.LocalConflictColl, (SysNameFormatDetailCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure of SysNameFormatDetailCollection is recorded independently of the master
                // block's outcome.
                ss.CollectionName = "SysNameFormatDetailCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The text here names SysnamesCablesSysnamesCollection; the type names in messages
                // and casts are written out by hand in each block.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SysnamesCablesSysnamesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SysnamesCablesSysnamesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SysnamesCablesSysnamesCollection local = (SysnamesCablesSysnamesCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // This collection's Sync receives typed collections of its own class for every
                // collection argument.
                ss = local.Sync((SysnamesCablesSysnamesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SysnamesCablesSysnamesCollection)dalCollGrp.LocalConflictColl, (SysnamesCablesSysnamesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // As in every block, the entry's name combines the literal type name with the
                // exception's Message.
                ss.CollectionName = "SysnamesCablesSysnamesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // Coarse progress is raised for SysnamesDrawingsSysnamesCollection even if the
                // previous block failed.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing SysnamesDrawingsSysnamesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new SysnamesDrawingsSysnamesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                SysnamesDrawingsSysnamesCollection local = (SysnamesDrawingsSysnamesCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The fine-progress subscription attached above covers this Sync call only, since
                // a new local collection is used per block.
                ss = local.Sync((SysnamesDrawingsSysnamesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (SysnamesDrawingsSysnamesCollection)dalCollGrp.LocalConflictColl, (SysnamesDrawingsSysnamesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A failure here still lets CablesDrawingsCablesCollection run next.
                ss.CollectionName = "SysnamesDrawingsSysnamesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The counter advances here only if SyncProgressGross has a subscriber at this
                // moment.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing CablesDrawingsCablesCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new CablesDrawingsCablesCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                CablesDrawingsCablesCollection local = (CablesDrawingsCablesCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The stats returned here are added at the next free position in the list, keeping
                // block order.
                ss = local.Sync((CablesDrawingsCablesCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (CablesDrawingsCablesCollection)dalCollGrp.LocalConflictColl, (CablesDrawingsCablesCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text uses the literal "CablesDrawingsCablesCollection", matching the
                // type used in this block's casts.
                ss.CollectionName = "CablesDrawingsCablesCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The coarse message for TblProjectPrefsCollection is raised with the same fixed
                // maximum as all the others.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing TblProjectPrefsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new TblProjectPrefsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                TblProjectPrefsCollection local = (TblProjectPrefsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // Sync for TblProjectPrefsCollection uses the caller's direction, just like
                // ProjectSettingsCollection earlier.
                ss = local.Sync((TblProjectPrefsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (TblProjectPrefsCollection)dalCollGrp.LocalConflictColl, (TblProjectPrefsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Only the exception's Message reaches the result for TblProjectPrefsCollection.
                ss.CollectionName = "TblProjectPrefsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing TodoListCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new TodoListCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                TodoListCollection local = (TodoListCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                ss = local.Sync((TodoListCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (TodoListCollection)dalCollGrp.LocalConflictColl, (TodoListCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                ss.CollectionName = "TodoListCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing UsersCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new UsersCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                UsersCollection local = (UsersCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The returned stats are stored at this collection's position in the list.
                ss = local.Sync((UsersCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (UsersCollection)dalCollGrp.LocalConflictColl, (UsersCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // Failure text starts with "UsersCollection FAILED with message: ", followed by
                // the exception's Message.
                ss.CollectionName = "UsersCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // The work-order collections follow, in two consecutive blocks.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing WorkOrderCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new WorkOrderCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                WorkOrderCollection local = (WorkOrderCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // WorkOrderCollection's Sync is independent of WorkOrderDetailCollection's in the
                // next block.
                ss = local.Sync((WorkOrderCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (WorkOrderCollection)dalCollGrp.LocalConflictColl, (WorkOrderCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);

                dalCollGrp = null;
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // IsOK is cleared here on failure, whatever the earlier blocks reported.
                ss.CollectionName = "WorkOrderCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // WorkOrderDetailCollection is announced after its parent work-order collection.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing WorkOrderDetailCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new WorkOrderDetailCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                WorkOrderDetailCollection local = (WorkOrderDetailCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // This block and the two after it do not clear dalCollGrp after a successful Sync.
                // Each group reference is replaced by the next assignment and finally cleared
                // after the last block.
                ss = local.Sync((WorkOrderDetailCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (WorkOrderDetailCollection)dalCollGrp.LocalConflictColl, (WorkOrderDetailCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // The failure entry keeps the same format as every other block's.
                ss.CollectionName = "WorkOrderDetailCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // DocumentsCollection is announced just before the final collection.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing DocumentsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new DocumentsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                DocumentsCollection local = (DocumentsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // The group stays referenced until the next block reassigns the variable.
                ss = local.Sync((DocumentsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (DocumentsCollection)dalCollGrp.LocalConflictColl, (DocumentsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // A failure here still leaves LocationsCollection to run.
                ss.CollectionName = "DocumentsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            try
            {
                // LocationsCollection is the last coarse message of the run.
                if (SyncProgressGross != null)
                {
                    SyncProgressGross(this, new DALProgressEventArgs(gross_max, gross_cur_incr++,
                        "Syncing LocationsCollection"));
                }

                dalCollGrp = new DALCollectionGroup(new LocationsCollection());

                dalCollGrp.Connect(LocalDbConnection, RemoteDbConnection,LocalConflictsDbConnection, RemoteConflictsDbConnection);

                LocationsCollection local = (LocationsCollection)dalCollGrp.LocalColl;
                local.SyncProgress += new DALSyncProgressHandler(SyncProgress);
                // LocationsCollection's Sync is the final synchronization call; after it, only the
                // closing steps remain.
                ss = local.Sync((LocationsCollection)dalCollGrp.RemoteColl, dir, confDir,
                    (LocationsCollection)dalCollGrp.LocalConflictColl, (LocationsCollection)dalCollGrp.RemoteConflictColl);
                syncStatsList.Add(ss);
            }
            catch (Exception ex)
            {
                ss = new SyncStats();
                ss.Failed = true;
                // On failure, the last entry of the list is this failure record.
                ss.CollectionName = "LocationsCollection FAILED with message: " + ex.Message;
                syncStatsList.Add(ss);
                this.IsOK = false;
            }

            // Clears whichever group the last block left behind, whether LocationsCollection
            // succeeded or failed, so the method holds no group reference when it returns.
            dalCollGrp = null;

            // The closing Done message goes to the fine event, not the coarse one, with maximum 10
            // and current 0. It is raised once after all blocks, even when some of them failed.
            if (SyncProgressFine != null)
            {
                SyncProgressFine(this, new DALProgressEventArgs(10, 0, "Done"));
            }

            // The list is returned even when IsOK is false. Callers check the Failed flag on each
            // entry to find which collections broke.
            return syncStatsList;
        }

        /// <summary>
        /// Forwarder attached to each local collection. It re-raises the collection's progress on
        /// SyncProgressFine with the original sender and arguments, so subscribers only need to
        /// listen on the synchronizer.
        /// </summary>
        void SyncProgress(object sender, DALProgressEventArgs e)
        {
            // Without this check, a collection reporting progress while nobody listens to
            // SyncProgressFine would get NullReferenceException back from its own progress call.
            // Unless that collection's Sync handles it, the block's catch would record the
            // collection as failed.
            if (SyncProgressFine != null)
            {
                SyncProgressFine(sender, e);
            }
        }
    }
}
