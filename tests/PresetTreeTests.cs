/*
 * Checks the preset tree view model. Expanding a preset lists its children by name in a fixed
 * order (action, app setting, query server, then each mod) and leaves out unset parts. Expanding a
 * child also expands its parent preset. Child names are read through dynamic, so any child type
 * with a Name property passes.
 */
using System.Linq;
using Six.Ironruby.Models;
using Six.Updater.Controls.PresetTree;
using Xunit;

public class PresetTreeTests
{
    static string[] Expand(PresetViewModel preset)
    {
        preset.IsExpanded = true;
        return preset.Children.Select(child => (string)((dynamic)child).Name).ToArray();
    }

    static Sixconfig Preset(params string[] mods)
    {
        // Mods are added in argument order, which the expected child order relies on.
        var preset = new Sixconfig { name = "preset" };
        foreach (string mod in mods)
        {
            preset.mods.Add(new Mod { name = mod });
        }
        return preset;
    }

    [Fact]
    public void ExpandingAPresetListsItsActionProfileServerAndMods()
    {
        var preset = Preset("@ace", "@cba");
        preset.action = new Action { name = "join" };
        preset.appsetting = new Appsetting { name = "default" };
        preset.queryserver = new Queryserver { name = "coop" };

        // Unset parts would be left out, so all three are set here to pin their order before the
        // mods.
        Assert.Equal(new[] { "join", "default", "coop", "@ace", "@cba" }, Expand(new PresetViewModel(preset)));
    }

    [Fact]
    public void APresetWithNothingSetListsOnlyItsMods()
    {
        Assert.Equal(new[] { "@ace" }, Expand(new PresetViewModel(Preset("@ace"))));
    }

    [Fact]
    public void ExpandingAChildExpandsItsPreset()
    {
        var preset = new PresetViewModel(Preset("@ace"));
        Expand(preset);
        // Collapsing first makes the final assertion show that the child set the preset's
        // IsExpanded back to true.
        preset.IsExpanded = false;

        preset.Children[0].IsExpanded = true;

        Assert.True(preset.IsExpanded);
    }
}
