/*
 * Builds two dialogs from resource strings and shows them through GenericDialog. One is an
 * information box; the other is a task box whose choice comes back as a
 * CannotUseDataCacheDialogResult. Inside each text block, lines are joined with newlines, and
 * separate blocks are joined with "|". In the info box the blocks are the main instruction and the
 * task lines; in the task box there is one block per task button. Each dialog is built and shown
 * in a single call, so no state is shared between them.
 */
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon.Cloud;

public static class Dialogs
{
    public static void ShowAutoCADNotInstalledDialog()
    {
        string title = PlantToolsResources.PlantCloud_AutoCADNotInstalled_Main;
        string mainInstruction = PlantToolsResources.PlantCloud_AutoCADNotInstalled_Content0;
        string taskInstruction0 = PlantToolsResources.PlantCloud_AutoCADNotInstalled_Content10;
        string taskInstruction1 = PlantToolsResources.PlantCloud_AutoCADNotInstalled_Content11;
        // The two task lines become one block. For main text M and task lines T0 and T1, the final
        // content is "M|T0" + newline + "T1".
        string tasks = string.Join(
            Environment.NewLine,
            [
                taskInstruction0,
                taskInstruction1,
            ]);

        string instructions = string.Join(
            "|",
            [
                mainInstruction,
                tasks,
            ]);

        // The button set is passed as a fixed numeric code, and ShowInfo's return value is
        // discarded, so the caller learns nothing about which button was pressed.
        const int buttons = 1188;

        _ = GenericDialog.ShowInfo(
            buttons,
            owner: null,
            title,
            content: instructions);
    }

    public static CannotUseDataCacheDialogResult ShowCannotUseDataCacheDialog(string lockedOrCheckedOutBy, bool isCollaborationProject)
    {
        string title = PlantToolsResources.PlantCloud_CannotCheckOut_Main;

        // isCollaborationProject picks the format string, and lockedOrCheckedOutBy fills its
        // placeholder. The expanded info text below uses the same choice and the same argument.
        string mainInstruction = string.Format(
            isCollaborationProject ?
                PlantToolsResources.PlantCloud_CannotCheckOut_Content0 :
                PlantToolsResources.CannotUseDataCacheDialog_Content0,
            lockedOrCheckedOutBy);
        
        string content = PlantToolsResources.PlantCloud_CannotCheckOut_Content1;

        string instructions = string.Join(
            Environment.NewLine, 
            [
                mainInstruction, 
                content,
            ]);

        GenericDialogIcons icon = GenericDialogIcons.Question;
        string expandedInfoInstruction = string.Format(
            isCollaborationProject ?
                PlantToolsResources.PlantCloud_CannotCheckOut_ExpandInfo : 
                PlantToolsResources.CannotUseDataCacheDialog_ExpandInfo,
            lockedOrCheckedOutBy);

        string taskInstructionTask00 = PlantToolsResources.PlantCloud_CannotCheckOut_Task00;
        string taskInstructionTask01 = PlantToolsResources.PlantCloud_CannotCheckOut_Task01;
        string tasks0 = string.Join(
            Environment.NewLine,
            [
                taskInstructionTask00,
                taskInstructionTask01,
            ]);

        string taskInstructionTask10 = PlantToolsResources.PlantCloud_CannotCheckOut_Task10;
        string taskInstructionTask11 = PlantToolsResources.PlantCloud_CannotCheckOut_Task11;
        string tasks1 = string.Join(
            Environment.NewLine,
            [
                taskInstructionTask10,
                taskInstructionTask11,
            ]);

        string taskInstructionTask20 = PlantToolsResources.PlantCloud_CannotCheckOut_Task20;
        string taskInstructionTask21 = PlantToolsResources.PlantCloud_CannotCheckOut_Task21;
        string tasks2 = string.Join(
            Environment.NewLine,
            [
                taskInstructionTask20,
                taskInstructionTask21,
            ]);

        // Three two-line blocks go to ShowTaskBox as taskButtons, in the order tasks0, tasks1,
        // tasks2.
        string tasks = string.Join(
            "|",
            [
                tasks0,
                tasks1,
                tasks2,
            ]);

        // No Cancel button in newer version of PlantCloud, so match that scenario.
        int defaultButton = 0;
        // The integer that ShowTaskBox returns is cast straight to CannotUseDataCacheDialogResult
        // without any range check. The meaning of each result value therefore depends on the order
        // of the task blocks above.
        CannotUseDataCacheDialogResult result = (CannotUseDataCacheDialogResult)GenericDialog.ShowTaskBox(
            1179,
            -1,
            null,
            null,
            title,
            content: instructions,
            mainIcon: icon,            
            expandedInfoInstruction,
            null,
            footerIcon: GenericDialogIcons.None,
            false,
            taskButtons: tasks,
            defaultButton,
            showCancelButton: false,
            skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            null,
            true);

        return result;
    }
}
