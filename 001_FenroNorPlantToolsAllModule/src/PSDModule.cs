/*
 * Static events that let separate parts of the program signal task execution, attribute flow task
 * list saves and dialog requests, and settings saves without holding references to one another.
 * Each of the five methods invokes its event with a null sender and does nothing when no handler
 * is attached.
 */
using System;

namespace FenroNor.PlantToolsAllModule
{
	public static class PSDModule
	{
		public static event EventHandler TaskExecutionCompleted;
		/// <summary>
		/// The payload object is passed unchanged as the event argument.
		/// </summary>
		public static event EventHandler<object> TaskExecutionStarted;
		public static event EventHandler<object> AttributeFlowTaskListSaved;
		public static event EventHandler AttributeFlowTaskListDialogRequested;
		public static event EventHandler SettingsSaved;
		/// <summary>
		/// A plain shared flag; nothing in this class sets or reads it.
		/// </summary>
		public static bool AttributeFlowPropagationInProgress;

		public static void RaiseTaskExecutionCompleted()
		{
			TaskExecutionCompleted?.Invoke(null, EventArgs.Empty);
		}
		public static void RaiseTaskExecutionStarted(object e)
		{
			TaskExecutionStarted?.Invoke(null, e);
		}
		public static void ShowAttributeFlowTaskListDialog()
		{
			AttributeFlowTaskListDialogRequested?.Invoke(null, EventArgs.Empty);
		}
		public static void RaiseSettingsSaved()
		{
			SettingsSaved?.Invoke(null, EventArgs.Empty);
		}
		public static void RaiseAttributeFlowTaskListSaved(object e)
		{
			AttributeFlowTaskListSaved?.Invoke(null, e );
		}

	}
}
