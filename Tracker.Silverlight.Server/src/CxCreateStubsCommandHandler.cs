/*
 * Handles the ITR_CREATESTUBS command by inserting 2000 new Itr_Issue entities, each copying
 * PROJECTID and VERSIONID from the current entity and taking fixed status, severity and importance
 * ids; batch execution throws instead.
 */
using System;
using Framework.Db;
using Framework.Entity;
using Framework.Remote;
using Framework.Metadata;
using Framework.Utils;

namespace Tracker.Silverlight.Server {

	public class CxCreateStubsCommandHandler : IxCommandHandler {

		public void ExecuteCommand(CxCommandController commandController, CxCommandData commandData) {
			// Any other command id matches no case and does nothing.
			switch (commandData.Command.Id) {
				case "ITR_CREATESTUBS": {
						CreateStubs(commandController, commandData);
						break;
					}
			}
		}

		public void ExecuteBatch(CxCommandController commandController, CxCommandData commandData) {
			throw new NotSupportedException();
		}

		protected virtual void CreateStubs(CxCommandController commandController, CxCommandData commandData) {
			CxMetadataHolder holder = commandData.EntityUsage.Holder;
			if (holder == null) throw new ExNullReferenceException("holder");
			CxEntityUsageMetadata entityUsage = holder.EntityUsages["Itr_Issue"];
			// All 2000 writes share this one connection, which is disposed after the loop.
			using (CxDbConnection conn = CxDbConnections.CreateEntityConnection()) {
				for (int i = 0; i < 2000; i++) {
					CxBaseEntity entity = CxBaseEntity.CreateWithDefaults(entityUsage, null, conn);
					entity["PROJECTID"] = commandData.CurrentEntity["PROJECTID"];
					entity["VERSIONID"] = commandData.CurrentEntity["VERSIONID"];
					// The "00000" format pads to five digits, so i = 7 gives "Bug 00007" and names
					// sort in creation order.
					entity["NAME"] = String.Format("Bug {0}", i.ToString("00000"));
					entity["STATUSID"] = 1020;
					entity["SEVERITYID"] = 1042;
					entity["IMPORTANCEID"] = 1034;
					entity.IsNew = true;
					entity.WriteChangesToDb(conn);
				}
			}
		}
	}
}
