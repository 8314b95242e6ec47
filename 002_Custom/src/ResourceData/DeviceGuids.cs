using System;

namespace ResourceData
{
    internal static class DeviceGuids
    {
        public static Guid FirstGuid;

        public static Guid SecondGuid;

        public static Guid ThirdGuid;

        public static Guid FourthGuid;



        /// <summary>
        /// Runs once before the class is first used, so all four GUIDs are set before any of them
        /// is read.
        /// </summary>
        static DeviceGuids()
        {
            FirstGuid = new Guid(669180818u, (ushort)41233, (ushort)18656, (byte)171, (byte)12, (byte)225, (byte)119, (byte)5, (byte)160, (byte)95, (byte)133);
            SecondGuid = new Guid(2582446432u, (ushort)6143, (ushort)19524, (byte)157, (byte)152, (byte)29, (byte)122, (byte)111, (byte)148, (byte)25, (byte)33);
            ThirdGuid = new Guid(8773798u, (ushort)36148, (ushort)17879, (byte)188, (byte)92, (byte)68, (byte)126, (byte)89, (byte)199, (byte)61, (byte)72);
            FourthGuid = new Guid(602954684, (short)5598, (short)19498, (byte)165, (byte)91, (byte)169, (byte)175, (byte)92, (byte)228, (byte)18, (byte)239);
        }
    }
}
