// Stand-in for HarmonyX's Harmony.CreateAndPatchAll, which Lib.Harmony lacks; the patching is Lib.Harmony's.
using System;

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Type type)
            {
                var harmony = new Harmony(type.FullName);
                harmony.CreateClassProcessor(type).Patch();
                return harmony;
            }
        }
    }
}
