/*
 * Checks the boot path. Adding Launcher loads four named assemblies, hands
 * FixedLogicAdapter.Instance to Gods.Client.Module.Logic and destroys the boot GameObject. A
 * second boot leaves Logic untouched but still destroys itself. ComponentDepot and ComponentLoader
 * are checked for lookups by full type name, and the exception messages for missing pieces are
 * pinned word for word.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's live objects and the boot state are static, as in a player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests
{
    [Fact]
    public void LauncherBootsTheLogicOnceAndAlwaysDestroysItself()
    {
        var boot = new GameObject("Boot");
        // AddComponent runs Awake before it returns, so any Awake work of Launcher has finished by
        // the asserts below.
        boot.AddComponent<Launcher>();

        string[] loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToArray();
        Assert.All(new[] { "ProtoSharp", "DvmCommon", "Protocol", "GodsClient" }, name => Assert.Contains(name, loaded));
        FieldInfo logic = ComponentDepot.Instance["Gods.Client.Module"].GetField("Logic");
        Assert.Same(FixedLogicAdapter.Instance, logic.GetValue(null));
        // The implicit bool of Object is false once the object is destroyed, so this asserts that
        // Launcher removed its own GameObject.
        Assert.False(boot);

        // Logic is cleared so that a second Initialize would show up; if it stays null, the second
        // Launcher did not hand the logic over again.
        logic.SetValue(null, null);
        var again = new GameObject("Boot again");
        again.AddComponent<Launcher>();
        Assert.Null(logic.GetValue(null));
        Assert.False(again);
    }

    [Fact]
    public void DepotCachesFoundTypesAndRejectsUnknownNames()
    {
        ComponentDepot depot = ComponentDepot.Instance;
        Type module = depot["Gods.Client.Module"];
        Assert.Equal("Gods.Client.Module", module.FullName);
        Assert.Same(module, depot.TryGet("Gods.Client.Module"));

        Assert.Null(depot.TryGet("Gods.Client.Nothing"));
        var e = Assert.Throws<GodsException>(() => depot["Gods.Client.Nothing"]);
        Assert.Equal("Can't find the component 'Gods.Client.Nothing' in the assembly", e.Message);
        // Still null after the throwing lookup, so a failed name is not cached as a found type.
        Assert.Null(depot.TryGet("Gods.Client.Nothing"));
    }

    [Fact]
    public void LoaderSwapsItselfForTheNamedComponentAndStaysOnFailure()
    {
        var go = new GameObject("Loaded");
        var loader = go.AddComponent<ComponentLoader>();
        loader.m_componentName = "Gods.Client.Module";
        // Load returns the new component on the loader's own GameObject, and the loader is then
        // gone from it.
        Component comp = loader.Load();
        Assert.Same(go, comp.gameObject);
        Assert.Equal("Gods.Client.Module", comp.GetType().FullName);
        Assert.Null(go.GetComponent<ComponentLoader>());

        var failing = go.AddComponent<ComponentLoader>();
        failing.m_componentName = "Gods.Client.Nothing";
        Assert.Throws<GodsException>(() => failing.Load());
        // On a failed Load, the loader stays attached to its GameObject.
        Assert.Same(failing, go.GetComponent<ComponentLoader>());
    }

    [Fact]
    public void MissingResourcesSayWhatIsMissing()
    {
        Assert.Equal("Missing asset (Assembly 'Assemblies/GodsClient.dll')", new MissingAssetException("Assemblies/GodsClient.dll", typeof(Assembly)).Message);
        Assert.Equal("Missing 'Main1'", new MissingException("Main1").Message);
    }
}
