using System;
using System.Linq;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// The "remind me later" spans a GenericDialog offers, and the conversions GenericDialogForm
    /// (drop-down texts) and DoNotShowAgainFlagDialogResultStorage (registry integers) use.
    /// </summary>
    public class SkipReminderFlagDefinition
    {
        /// <summary>
        /// Within each group the values ascend with the span, so a drop-down built in value order
        /// lists the shortest span first.
        /// </summary>
        [Flags]
        public enum SkipReminderFlag
        {
            None = 0,
            OneDay = 1,
            TwoDays = 2,
            ThreeDays = 4,
            FourDays = 8,
            OneWeek = 16,
            TwoWeeks = 32,
            Next1Day = 64,
            Next2Days = 128,
            Next4Days = 256,
            Next8Days = 512,
            Next16Days = 1024,
            Next32Days = 2048,
            ReminderAlwaysExpired = 4096,
            DoNotShowAgain = 8192
        }

        /// <summary>
        /// The span of a single flag in days. DoNotShowAgain never expires, ReminderAlwaysExpired
        /// and None are always due.
        /// </summary>
        public static int AsDays(SkipReminderFlag flag)
        {
            switch (flag)
            {
                case SkipReminderFlag.OneDay:
                case SkipReminderFlag.Next1Day:
                    return 1;
                case SkipReminderFlag.TwoDays:
                case SkipReminderFlag.Next2Days:
                    return 2;
                case SkipReminderFlag.ThreeDays:
                    return 3;
                case SkipReminderFlag.FourDays:
                case SkipReminderFlag.Next4Days:
                    return 4;
                case SkipReminderFlag.OneWeek:
                    return 7;
                case SkipReminderFlag.Next8Days:
                    return 8;
                case SkipReminderFlag.TwoWeeks:
                    return 14;
                case SkipReminderFlag.Next16Days:
                    return 16;
                case SkipReminderFlag.Next32Days:
                    return 32;
                case SkipReminderFlag.DoNotShowAgain:
                    return int.MaxValue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The set flag with the longest span, or None when no flag is set.
        /// </summary>
        public static SkipReminderFlag HighestSkipReminderFlag(SkipReminderFlag flags)
        {
            return Enum.GetValues(typeof(SkipReminderFlag)).Cast<SkipReminderFlag>()
                .Where(f => f != SkipReminderFlag.None && flags.HasFlag(f))
                .OrderBy(AsDays).LastOrDefault();
        }

        public static int ToInt(SkipReminderFlag flag)
        {
            return (int)flag;
        }

        public static SkipReminderFlag IntToSkipReminderFlag(int value)
        {
            return (SkipReminderFlag)value;
        }

        /// <summary>
        /// The drop-down text of a flag; flags without a localized text show their name.
        /// </summary>
        public static string ToDescription(SkipReminderFlag flag)
        {
            string description = null;
            switch (flag)
            {
                case SkipReminderFlag.OneDay:
                    description = PlantToolsResources.SkipReminder_1Day;
                    break;
                case SkipReminderFlag.TwoDays:
                    description = PlantToolsResources.SkipReminder_2Days;
                    break;
                case SkipReminderFlag.ThreeDays:
                    description = PlantToolsResources.SkipReminder_3Days;
                    break;
                case SkipReminderFlag.FourDays:
                    description = PlantToolsResources.SkipReminder_4Days;
                    break;
                case SkipReminderFlag.OneWeek:
                    description = PlantToolsResources.SkipReminder_1Week;
                    break;
                case SkipReminderFlag.TwoWeeks:
                    description = PlantToolsResources.SkipReminder_1Weeks;
                    break;
            }
            return description ?? flag.ToString();
        }

        /// <summary>
        /// The inverse of ToDescription for the edit value of the drop-down; None when it matches
        /// no flag.
        /// </summary>
        public static SkipReminderFlag ToSkipReminderFlag(object editValue)
        {
            string text = editValue as string;
            return Enum.GetValues(typeof(SkipReminderFlag)).Cast<SkipReminderFlag>()
                .FirstOrDefault(f => f != SkipReminderFlag.None && ToDescription(f) == text);
        }
    }
}
