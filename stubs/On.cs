// Stand-in for the game's generated hooks: `+=` adds a handler (orig, self, args...) that the game's method runs.
using System;
using RoR2;
using UnityEngine;
using Game = RoR2;

namespace On.RoR2
{
    public static class Run
    {
        /// <summary>
        /// A public Action field, unlike the game's generated hooks, which are events; a plain =
        /// assignment here replaces every earlier handler.
        /// </summary>
        public static Action<Action<Game.Run>, Game.Run> BeginStage;
    }

    public static class SurvivorPodController
    {
        public static Action<Action<Game.SurvivorPodController, GameObject>, Game.SurvivorPodController, GameObject> OnPassengerExit;
    }

    public static class PingerController
    {
        public static Action<Action<Game.PingerController, Ray, GameObject>, Game.PingerController, Ray, GameObject> AttemptPing;
    }

    public static class CharacterBody
    {
        public static Action<Action<Game.CharacterBody, DamageReport>, Game.CharacterBody, DamageReport> OnTakeDamageServer;
        public static Action<Action<Game.CharacterBody>, Game.CharacterBody> OnLevelChanged;
    }

    public static class DeathRewards
    {
        public static Action<Action<Game.DeathRewards, DamageReport>, Game.DeathRewards, DamageReport> OnKilledServer;
    }

    public static class CharacterMaster
    {
        public static Action<Action<Game.CharacterMaster, ItemIndex>, Game.CharacterMaster, ItemIndex> OnItemAddedClient;
    }

    public static class GlobalEventManager
    {
        public static Action<Action<Game.GlobalEventManager, DamageReport, NetworkUser>, Game.GlobalEventManager, DamageReport, NetworkUser> OnPlayerCharacterDeath;
    }
}
