// Stand-in for the game's generated hooks (On.RoR2): a static delegate field a hooked method, that `+=` adds a handler
// (orig, self, args...) to; the stand-in game's method of the same name runs it.
using System;
using RoR2;
using UnityEngine;

namespace On.RoR2
{
    public static class Run
    {
        public static Action<Action<global::RoR2.Run>, global::RoR2.Run> BeginStage;
    }

    public static class SurvivorPodController
    {
        public static Action<Action<global::RoR2.SurvivorPodController, GameObject>, global::RoR2.SurvivorPodController, GameObject> OnPassengerExit;
    }

    public static class PingerController
    {
        public static Action<Action<global::RoR2.PingerController, Ray, GameObject>, global::RoR2.PingerController, Ray, GameObject> AttemptPing;
    }

    public static class CharacterBody
    {
        public static Action<Action<global::RoR2.CharacterBody, DamageReport>, global::RoR2.CharacterBody, DamageReport> OnTakeDamageServer;
        public static Action<Action<global::RoR2.CharacterBody>, global::RoR2.CharacterBody> OnLevelChanged;
    }

    public static class DeathRewards
    {
        public static Action<Action<global::RoR2.DeathRewards, DamageReport>, global::RoR2.DeathRewards, DamageReport> OnKilledServer;
    }

    public static class CharacterMaster
    {
        public static Action<Action<global::RoR2.CharacterMaster, ItemIndex>, global::RoR2.CharacterMaster, ItemIndex> OnItemAddedClient;
    }

    public static class GlobalEventManager
    {
        public static Action<Action<global::RoR2.GlobalEventManager, DamageReport, NetworkUser>, global::RoR2.GlobalEventManager, DamageReport, NetworkUser> OnPlayerCharacterDeath;
    }
}
