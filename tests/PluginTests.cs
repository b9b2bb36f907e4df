using System;
using System.IO;
using System.Linq;
using System.Text;
using R2API;
using SelmeTro;
using Xunit;

public class PluginTests
{
    // The hooks are static: the plug-in starts once for the whole run, as the host starts it.
    private static readonly StringWriter Output = new StringWriter();
    private static readonly string AwakeOutput;

    static PluginTests()
    {
        Console.SetOut(Output);
        new RiskOfMalediction().Awake();
        AwakeOutput = Output.ToString();
    }

    [Fact]
    public void AwakeLoadsTheEmbeddedBankAndSaysSoInChat()
    {
        Assert.Equal("BKHD", Encoding.ASCII.GetString(SoundAPI.SoundBanks.Single(), 0, 4));
        Assert.Contains("[Chat] Stick a bone in it; you're done!", AwakeOutput);
    }
}
