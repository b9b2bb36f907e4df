/*
 * Runs the plug-in once against the stub game and checks which sound each game event plays. The
 * static constructor sets up one player, sends console output into a shared StringWriter and calls
 * Awake, keeping what it printed for the bank and chat test. Played then clears that writer,
 * raises one event and keeps only the lines the stub Util.PlaySound wrote. Report and Exit build
 * the event arguments, so each test is one event with one expected sound, or with none for events
 * that must stay silent.
 */
using System;
using System.IO;
using System.Linq;
using R2API;
using RoR2;
using SelmeTro;
using UnityEngine;
using Xunit;

public class PluginTests
{
    // The hooks are static: the plug-in starts once for the whole run, as the host starts it, with one player.
    private static readonly StringWriter Output = new StringWriter();
    /// <summary>
    /// Awake's output alone, saved before any Played call clears the shared writer.
    /// </summary>
    private static readonly string AwakeOutput;
    private static readonly CharacterMaster Master = new CharacterMaster();
    private static readonly CharacterBody Body = new CharacterBody { master = Master, maxHealth = 100, isPlayerControlled = true };
    /// <summary>
    /// A boss that is not a player and has its own master, used as victim or attacker for both the
    /// kill case and the silent cases.
    /// </summary>
    private static readonly CharacterBody Other = new CharacterBody { master = new CharacterMaster(), isBoss = true };

    static PluginTests()
    {
        // Gives the expected strings their target name; otherwise the stub names the object after
        // its type.
        Master.gameObject.name = "player";
        PlayerCharacterMasterController.instances.Add(new PlayerCharacterMasterController { master = Master });
        // Output must be redirected before Awake, or its chat line would not be captured.
        Console.SetOut(Output);
        new RiskOfMalediction().Awake();
        AwakeOutput = Output.ToString();
    }

    private static string Played(Action gameEvent)
    {
        Output.GetStringBuilder().Clear();
        gameEvent();
        return string.Concat(Output.ToString().Split('\n').Where(line => line.StartsWith("Sound ")));
    }

    /// <summary>
    /// victimMaster is always the player's Master, even when the victim body is Other; damage
    /// defaults to 0, the case that must play nothing.
    /// </summary>
    private static DamageReport Report(CharacterBody attacker, CharacterBody victim, float damage = 0) =>
        new DamageReport { attackerBody = attacker, attackerMaster = attacker?.master, victimBody = victim, victimMaster = Master, damageDealt = damage };

    /// <summary>
    /// Passes null as the passenger object, so only the seat's body can tell who left the pod.
    /// </summary>
    private static void Exit(CharacterBody passenger) => new SurvivorPodController { vehicleSeat = new VehicleSeat { currentPassengerBody = passenger } }.OnPassengerExit(null);

    [Fact]
    public void AwakeLoadsTheEmbeddedBankAndSaysSoInChat()
    {
        Assert.Single(SoundAPI.SoundBanks);
        Assert.Contains("[Chat] Stick a bone in it; you're done!", AwakeOutput);
    }

    [Fact]
    public void StageStartPlaysLoadout() => Assert.Equal("Sound Loadout on player", Played(() => new Run().BeginStage()));

    [Fact]
    public void LeavingThePodPlaysEnteringBattle() => Assert.Equal("Sound Entering_Battle on player", Played(() => Exit(Body)));

    [Fact]
    public void PingPlaysMovingOnThePingedObject() => Assert.Equal("Sound Moving on Chest", Played(() => new PingerController().AttemptPing(new Ray(), new GameObject("Chest"))));

    [Fact]
    public void DamageOfHalfTheMaxHealthAlwaysPlaysDamage() => Assert.Equal("Sound Damage on player", Played(() => Body.OnTakeDamageServer(Report(null, Body, 50))));

    [Fact]
    public void KillingABossAlwaysPlaysKilling() => Assert.Equal("Sound Killing on player", Played(() => new DeathRewards().OnKilledServer(Report(Body, Other))));

    [Fact]
    public void LevelChangePlaysLevelingUp() => Assert.Equal("Sound Leveling_Up on player", Played(() => Body.OnLevelChanged()));

    [Fact]
    public void ItemGainedPlaysItem() => Assert.Equal("Sound Item on player", Played(() => Master.OnItemAddedClient(default)));

    /// <summary>
    /// This sound lands on the body's object, named CharacterBody, not on the master renamed to
    /// player.
    /// </summary>
    [Fact]
    public void PlayerDeathPlaysDying() => Assert.Equal("Sound Dying on CharacterBody", Played(() => new GlobalEventManager().OnPlayerCharacterDeath(Report(Other, Body), null)));

    [Fact]
    public void NoDamageAndEventsOfNonPlayersPlayNothing() => Assert.Equal("", Played(() =>
    {
        Body.OnTakeDamageServer(Report(null, Body));
        Other.OnTakeDamageServer(Report(null, Other, 100));
        // Other kills Other, so the attacker is no player.
        new DeathRewards().OnKilledServer(Report(Other, Other));
        Other.master.OnItemAddedClient(default);
        Other.OnLevelChanged();
        Exit(Other);
        // victimMaster is still the player's, so the silence shows that the victim body decides.
        new GlobalEventManager().OnPlayerCharacterDeath(Report(Body, Other), null);
    }));
}
