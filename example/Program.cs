// The host's part, as BepInEx and the game play it: load the plug-in, then raise each game event that it hooks once.
using System;
using R2API;
using SelmeTro;

new RiskOfMalediction().Awake();
Console.WriteLine("SoundAPI.SoundBanks: " + SoundAPI.SoundBanks.Count + " bank, " + SoundAPI.SoundBanks[0].Length + " bytes");
