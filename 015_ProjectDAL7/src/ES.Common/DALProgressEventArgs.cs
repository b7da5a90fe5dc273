using System;

namespace AldaVio.ES.Common
{
	/// <summary>
	/// Progress of a data-layer operation: val of max, with a message.
	/// </summary>
	public class DALProgressEventArgs : EventArgs
	{
		public int max;
		public int val;
		public string message;

		public DALProgressEventArgs(int max, int val, string message)
		{
			this.max = max;
			this.val = val;
			this.message = message;
		}
	}

	public delegate void DALSyncProgressHandler(object sender, DALProgressEventArgs e);
}
