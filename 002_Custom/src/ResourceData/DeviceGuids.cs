/*
 * Holds four GUIDs as static fields, each built from fixed numeric parts.
 */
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
        /// The static constructor runs before any field is first read, so every reader sees the
        /// assigned values rather than Guid.Empty.
        /// </summary>
        static DeviceGuids()
        {
            FirstGuid = new Guid(669180818u, 41233, 18656, 171, 12, 225, 119, 5, 160, 95, 133);
            SecondGuid = new Guid(2582446432u, 6143, 19524, 157, 152, 29, 122, 111, 148, 25, 33);
            ThirdGuid = new Guid(8773798u, 36148, 17879, 188, 92, 68, 126, 89, 199, 61, 72);
            FourthGuid = new Guid(602954684, 5598, 19498, 165, 91, 169, 175, 92, 228, 18, 239);
        }
    }
}
