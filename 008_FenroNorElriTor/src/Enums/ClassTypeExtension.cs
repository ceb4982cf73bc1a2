/*
 * Converts ClassType values to fixed names and back; the two methods are inverse for every listed
 * value, and anything else throws.
 */
namespace FenroNor.ElriTor.Enums
{
    using System;
    public static class ClassTypeExtension
    {
        private const string UnknownPropertyErrorFormat = "Unknown class type {0}";
        private const string ClassType_None = "None";
        private const string ClassType_PID = "PID";
        private const string ClassType_P3D = "P3D";
        private const string ClassType_ORTHO = "ORTHO";
        /// <summary>
        /// Uppercase spelling used only by FromName, since Name returns "None" but input is
        /// uppercased before matching.
        /// </summary>
        private const string ClassType_None_Check = "NONE";

        public static string Name(this ClassType property)
        {            
            switch (property)
            {
                case ClassType.None:
                    return ClassType_None;
                case ClassType.PID:
                    return ClassType_PID;
                case ClassType.P3D:
                    return ClassType_P3D;
                case ClassType.ORTHO:
                    return ClassType_ORTHO;
                // Reached for any value cast outside the four named members.
                default:
                    throw new Exception(string.Format(UnknownPropertyErrorFormat, property));                    
            }
        }
        
        public static ClassType FromName(string name)
        {            
            // Uppercasing makes matching case-insensitive, so "pid" and "PiD" both give PID; a
            // null name throws NullReferenceException here.
            string ctName = name.ToUpper();
            switch (ctName)
            {
                case ClassType_None_Check:
                    return ClassType.None;
                case ClassType_PID:
                    return ClassType.PID;
                case ClassType_P3D:
                    return ClassType.P3D;
                case ClassType_ORTHO:
                    return ClassType.ORTHO;
                default:
                    throw new Exception(string.Format(UnknownPropertyErrorFormat, name));                    
            }
        }
    }
}
