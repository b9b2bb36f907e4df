// Stand-in for the game: chat, sound engine, players, and events that run their On.RoR2 hooks with a no-op original.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RoR2
{
    public static class Chat
    {
        /// <summary>
        /// Only writes to the console, unlike the game, which adds the message to its chat.
        /// </summary>
        public static void AddMessage(string message) => Console.WriteLine("[Chat] " + message);
    }

    public static class Util
    {
        /// <summary>
        /// Prints a line and plays nothing, unlike the game, which posts the sound event to its
        /// sound engine.
        /// </summary>
        public static void PlaySound(string soundString, GameObject gameObject) => Console.WriteLine("Sound " + soundString + " on " + gameObject.name);
    }

    public class PlayerCharacterMasterController
    {
        public static readonly List<PlayerCharacterMasterController> instances = new List<PlayerCharacterMasterController>();
        public CharacterMaster master;
    }

    public class CharacterMaster : MonoBehaviour
    {
        /// <summary>
        /// The original handed to the hook here and in every event below is an empty lambda, so
        /// calling orig does nothing, unlike the game, where it runs the method's own body.
        /// </summary>
        public void OnItemAddedClient(ItemIndex index) => On.RoR2.CharacterMaster.OnItemAddedClient?.Invoke((self, i) => { }, this, index);
    }

    public class CharacterBody : MonoBehaviour
    {
        public CharacterMaster master;
        public float maxHealth;
        public bool isBoss, isElite, isPlayerControlled;

        public void OnTakeDamageServer(DamageReport report) => On.RoR2.CharacterBody.OnTakeDamageServer?.Invoke((self, r) => { }, this, report);
        public void OnLevelChanged() => On.RoR2.CharacterBody.OnLevelChanged?.Invoke(self => { }, this);
    }

    public class DamageReport
    {
        public CharacterBody attackerBody, victimBody;
        public CharacterMaster attackerMaster, victimMaster;
        public float damageDealt;
    }

    public class VehicleSeat
    {
        public CharacterBody currentPassengerBody;
    }

    public class SurvivorPodController
    {
        public VehicleSeat vehicleSeat;

        public void OnPassengerExit(GameObject passenger) => On.RoR2.SurvivorPodController.OnPassengerExit?.Invoke((self, p) => { }, this, passenger);
    }

    public class PingerController
    {
        public void AttemptPing(Ray ray, GameObject bodyObject) => On.RoR2.PingerController.AttemptPing?.Invoke((self, r, b) => { }, this, ray, bodyObject);
    }

    public class DeathRewards
    {
        public void OnKilledServer(DamageReport report) => On.RoR2.DeathRewards.OnKilledServer?.Invoke((self, r) => { }, this, report);
    }

    public class GlobalEventManager
    {
        public void OnPlayerCharacterDeath(DamageReport report, NetworkUser user) => On.RoR2.GlobalEventManager.OnPlayerCharacterDeath?.Invoke((self, r, u) => { }, this, report, user);
    }

    public class NetworkUser { }

    public enum ItemIndex { }

    public class Run
    {
        public void BeginStage() => On.RoR2.Run.BeginStage?.Invoke(self => { }, this);
    }
}
