// The host's part, as BepInEx and the game play it: load the plug-in, then raise each game event that it hooks once.
using System;
using R2API;
using RoR2;
using SelmeTro;
using UnityEngine;

// Awake must run first: the events below reach the plug-in only through the On.RoR2 hook fields,
// which stay null until it sets them.
new RiskOfMalediction().Awake();
// SoundBanks[0] throws if Awake added no bank.
Console.WriteLine("SoundAPI.SoundBanks: " + SoundAPI.SoundBanks.Count + " bank, " + SoundAPI.SoundBanks[0].Length + " bytes");

var master = new CharacterMaster();
var body = new CharacterBody { master = master, maxHealth = 100, isPlayerControlled = true };
// Lists this master as the one player's master, as the host would with one player in the run.
PlayerCharacterMasterController.instances.Add(new PlayerCharacterMasterController { master = master });

new Run().BeginStage();
// The tests pass null here and still hear a sound, so the seat's passenger body, not this
// argument, decides who left the pod.
new SurvivorPodController { vehicleSeat = new VehicleSeat { currentPassengerBody = body } }.OnPassengerExit(body.gameObject);
new PingerController().AttemptPing(new Ray(), new GameObject("Chest"));
// 50 against maxHealth 100 is the half that the tests expect always to play Damage.
body.OnTakeDamageServer(new DamageReport { victimBody = body, damageDealt = 50 });
new DeathRewards().OnKilledServer(new DamageReport { attackerBody = body, attackerMaster = master, victimBody = new CharacterBody { isBoss = true } });
body.OnLevelChanged();
// default gives ItemIndex 0; the enum has no named members.
master.OnItemAddedClient(default);
new GlobalEventManager().OnPlayerCharacterDeath(new DamageReport { victimBody = body, victimMaster = master }, new NetworkUser());
