using System;
using System.ComponentModel;

namespace Gartetix.GartetixX.Controls
{
	public static class SynchronizedInvokeExtension
	{
		/// <summary>Runs aAction on the thread of aTarget (a control's UI thread) and waits for it.</summary>
		public static void SynchronizedInvoke(this ISynchronizeInvoke aTarget, Action aAction)
		{
			if (aTarget.InvokeRequired)
				aTarget.Invoke(aAction, null);
			else
				aAction();
		}
	}
}
