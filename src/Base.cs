/*
 * Registers a sound bank embedded in the assembly with R2API's SoundAPI, then hooks game events so
 * each one plays a named sound event. Every hook runs its own check and sound first and then calls
 * the original game method, so the game's own behavior still runs. The stage, drop pod, level and
 * item hooks compare against the first player controller only. The damage, kill and death hooks
 * accept any player. Kill and damage sounds fire by chance rather than every time.
 */
using BepInEx;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using R2API.Utils;
using R2API;
using UnityEngine;
using RoR2;
using On;

namespace SelmeTro
{
    // This attribute is required, and lists metadata for your plugin.
    [BepInPlugin("com.example.RiskOfMalediction", "Risk of Malediction", "1.2.3")]

    // This attribute specifies that we have a hard dependency on R2API, so BepInEx initializes R2API before this plugin.
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]

    [R2APISubmoduleDependency(nameof(SoundAPI), "Utils")]
    public class RiskOfMalediction : BaseUnityPlugin
    {
        public void Awake()
        {
            // The resource name must match the embedded bank's manifest name exactly; otherwise
            // the stream is null and no sounds are registered. The using block disposes the stream
            // after reading.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("RiskOfMalediction.WD40.bnk"))
            {
                if (stream == null)
                {
                    Chat.AddMessage("Failed to Initialize RiskOfMalediction.");
                }
                else
                {
                    Chat.AddMessage("Stick a bone in it; you're done!");

                    // The whole bank is read into a buffer sized to the stream length. Adding it
                    // to SoundAPI makes the named events played below available.
                    var data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    SoundAPI.SoundBanks.Add(data);
                }
            }

            On.RoR2.Run.BeginStage += (orig, self) =>
            {
                Chat.AddMessage("BeginStage");

                // The sound plays on the first player's master object before the stage actually
                // begins.
                RoundStart(PlayerCharacterMasterController.instances[0].master.gameObject);

                orig(self);
            };

            On.RoR2.SurvivorPodController.OnPassengerExit += (orig, self, passenger) =>
            {
                Logger.LogDebug("OnPassengerExit");
                CharacterMaster master = PlayerCharacterMasterController.instances[0].master;
                // Only the first player's exit from the pod triggers the sound, based on who
                // occupies the pod's seat.
                if (self.vehicleSeat.currentPassengerBody.master == master)
                {
                    EnteringBattle(master.gameObject);
                }

                orig(self, passenger);
            };

            On.RoR2.PingerController.AttemptPing += (orig, self, ray, bodyObject) =>
            {
                Logger.LogDebug("AttemptPing");

                // The sound plays on the body object passed to the ping attempt, not on the
                // master.
                Moving(bodyObject);

                orig(self, ray, bodyObject);
            };

            On.RoR2.CharacterBody.OnTakeDamageServer += (orig, body, report) =>
            {
                Logger.LogDebug("Damage");
                // Any player's master matches here, unlike the hooks that check only the first
                // player.
                if (PlayerCharacterMasterController.instances
                            .Any(pcmc => body.master == pcmc.master))
                {
                    Logger.LogDebug("Damage matched!");
                    // Passing the victim's max health lets the chance scale with how large the hit
                    // was for that body.
                    Damage(body.master.gameObject, report.damageDealt, report.victimBody.maxHealth);
                }
                    
                orig(body, report);
            };

            On.RoR2.DeathRewards.OnKilledServer += (orig, self, report) =>
            {
                Logger.LogDebug("OnKilled");
                if (PlayerCharacterMasterController.instances
                                            .Any(pcmc => report.attackerMaster == pcmc.master))
                {
                    Logger.LogDebug("Kill matched!");
                    Kill(report);
                }
                    
                orig(self, report);
            };

            On.RoR2.CharacterBody.OnLevelChanged += (orig, body) =>
            {
                Logger.LogDebug("OnLevelChanged");
                CharacterMaster master = PlayerCharacterMasterController.instances[0].master;
                if (body.master == master)
                {
                    LevelUp(master.gameObject);
                }

                orig(body);
            };

            On.RoR2.CharacterMaster.OnItemAddedClient += (orig, master, index) =>
            {
                Logger.LogDebug("GrantItem");
                // Runs on the client when an item is added, and only for the first player's
                // master.
                if (PlayerCharacterMasterController.instances[0].master == master)
                {
                    Item(master.gameObject);
                }

                orig(master, index);
            };

            On.RoR2.GlobalEventManager.OnPlayerCharacterDeath += (orig, self, report, user) =>
            {
                Logger.LogDebug("OnDeath");
                if (PlayerCharacterMasterController.instances
                                            .Any(pcmc => report.victimMaster == pcmc.master))
                {
                    Logger.LogDebug("Death matched!");
                    Dying(report);
                }
                    
                orig(self, report, user);
            };
        }

        private void Kill(DamageReport report)
        {
            CharacterBody attackerBody = report.attackerBody;
            CharacterBody victimBody = report.victimBody;

            // Boss is tested before elite, so an elite boss always plays the sound.
            if (victimBody.isBoss)
            {
                Logger.LogDebug("Killing Boss");
                Util.PlaySound("Killing", attackerBody.master.gameObject);
            } 
            else if (victimBody.isElite)
            {
                // Random.value lies between 0 and 1, so this plays about 10% of the time.
                if (UnityEngine.Random.value < 0.1)
                {
                    Logger.LogDebug("Killing Elite");
                    Util.PlaySound("Killing", attackerBody.master.gameObject);
                }
            }
            else
            {
                // Ordinary kills play about 1% of the time.
                if (UnityEngine.Random.value < 0.01)
                {
                    Logger.LogDebug("Killing Normal");
                    Util.PlaySound("Killing", attackerBody.master.gameObject);
                }
            }
        }

        private void Dying(DamageReport report)
        {
            CharacterBody victimBody = report.victimBody;
            // Returns silently when the death report has no victim body or the body is not
            // player-controlled.
            if (victimBody == null || !victimBody.isPlayerControlled)
                return;

            Util.PlaySound("Dying", victimBody.gameObject);
        }

        private void Damage(GameObject gameObject, float damageDealt, float maxHealth)
        {
            // The chance is twice the damage's share of max health. For example, 50 damage against
            // 200 max health gives 0.5, so the sound plays about half the time. Hits worth more
            // than half of max health give a chance of at least 1 and almost always play.
            double chance = 2.0 * damageDealt / maxHealth;
            // The chance is multiplied by 100 so the log shows a percentage.
            Logger.LogDebug("Damage: " + damageDealt + ", Chance: " + chance*100);
            if (UnityEngine.Random.value < chance)
            {
                Util.PlaySound("Damage", gameObject);
            }
        }

        private void Item(GameObject gameObject)
        {
            Util.PlaySound("Item", gameObject);
        }

        private void LevelUp(GameObject gameObject)
        {
            Util.PlaySound("Leveling_Up", gameObject);
        }

        private void EnteringBattle(GameObject gameObject)
        {
            Util.PlaySound("Entering_Battle", gameObject);
        }

        private void Moving(GameObject gameObject)
        {
            Util.PlaySound("Moving", gameObject);
        }

        private void RoundStart(GameObject gameObject)
        {
            // A stage start plays the "Loadout" event rather than an event with a matching name.
            Util.PlaySound("Loadout", gameObject);
        }

    }
}
