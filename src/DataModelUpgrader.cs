using System;

namespace TasksAndProjectsOutlookAddin
{
	class DataModelUpgrader
	{
		private DataModel m_dataModel;

		public DataModelUpgrader(DataModel dataModel)
		{
			m_dataModel = dataModel;
		}

		/// <summary>
		/// Takes in the previously installed version number and the currently installed version number
		/// Does (if any) work required to update the datastore
		/// </summary>
		public void Upgrade(string previousVersion, string currentVersion)
		{
			// Nothing to do without a previous version or when the version is unchanged.
			if (string.IsNullOrEmpty(previousVersion) || previousVersion.Equals(currentVersion))
				return;

			// Versions are compared numerically, so "5.3" comes before "5.4" and triggers the
			// upgrade, while "5.10" does not.
			if (new Version(previousVersion) < new Version("5.4"))
				UpgradeTo_5_4();
		}


		/// <summary>
		/// When sync is activated, queues an update trickle entry for each starred project and
		/// context so their star attribute is recorded in the trickle log.
		/// </summary>
		private void UpgradeTo_5_4()
		{
			//Is syncing activated?
			if (m_dataModel.SyncActivator.IsSyncActivated)
			{
				//Add "star" attribute to starred Projects
				foreach (Project searchProj in m_dataModel.projects)
				{
					if (searchProj.Star)
					{
						m_dataModel.GetTrickleLogDBAdapter().addTrickleEntry(searchProj, TrickleUpdate.TrickleOperationType.Update);
					}
				}

				//Add "star" attribute to starred Contexts
				foreach (Context searchContext in m_dataModel.contexts)
				{
					if (searchContext.Star)
					{
						m_dataModel.GetTrickleLogDBAdapter().addTrickleEntry(searchContext, TrickleUpdate.TrickleOperationType.Update);
					}
				}
			}
		}



	}
}
