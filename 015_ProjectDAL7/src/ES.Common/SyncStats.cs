/*
 * Holds the outcome of one sync of one collection: the counts of records added, updated, deleted
 * and conflicting on each of the two sides, the final record count, the direction, the elapsed
 * time and whether it failed. Nothing here computes these values; the public fields are set from
 * outside, and ToString lays them out as four lines of text.
 */
using System;
using System.Text;

namespace AldaVio.ES.Common
{
	/// <summary>
	/// What one collection's Sync did.
	/// </summary>
	[Serializable]
	public class SyncStats
	{
		public string CollectionName;
		public bool Failed;
		public int FinalRecordCount;
		public int RecordsAddedHere;
		public int RecordsAddedThere;
		public int RecordsConflictingHere;
		public int RecordsConflictingThere;
		public int RecordsDeletedHere;
		public int RecordsDeletedThere;
		public int RecordsUpdatedHere;
		public int RecordsUpdatedThere;
		public SyncDirection SyncDirection;
		public TimeSpan ElapsedTime;

		public SyncStats()
		{
		}

		public override string ToString()
		{
			// SyncDirection's many names share three values: name the role
			string direction = SyncDirection == SyncDirection.Pull ? "Pull" : SyncDirection == SyncDirection.Push ? "Push" : "Both";
			StringBuilder sb = new StringBuilder();
			// Direction and elapsed time use their default formats, e.g. "Parts: OK, direction
			// Pull, elapsed 00:00:01.5000000" for one and a half seconds.
			sb.AppendFormat("{0}: {1}, direction {2}, elapsed {3}", CollectionName, Failed ? "FAILED" : "OK", direction, ElapsedTime);
			sb.AppendLine();
			sb.AppendFormat("  Here:  added {0}, updated {1}, deleted {2}, conflicting {3}", RecordsAddedHere, RecordsUpdatedHere, RecordsDeletedHere, RecordsConflictingHere);
			sb.AppendLine();
			sb.AppendFormat("  There: added {0}, updated {1}, deleted {2}, conflicting {3}", RecordsAddedThere, RecordsUpdatedThere, RecordsDeletedThere, RecordsConflictingThere);
			sb.AppendLine();
			// No line break follows the final count, so the text ends without a trailing newline.
			sb.AppendFormat("  Final record count {0}", FinalRecordCount);
			return sb.ToString();
		}
	}
}
