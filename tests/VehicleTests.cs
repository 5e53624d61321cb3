using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Abilities.Descriptions;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.MetalSlug.Vehicles;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VehicleTests
{
    private readonly Characteristic _armor = new Characteristic { name = "Armor" };
    private readonly Characteristic _speed = new Characteristic { name = "Speed" };
    private readonly Ability _heavy = new Ability { name = "heavy" }.With("_displayName", "Heavy Armor");
    private readonly Ability _other = new Ability { name = "other" };
    private readonly VehicleSheet _slug;
    private readonly VehicleSheet _bike;
    private readonly AbilityVehicleModifiersTable _modifiers = new AbilityVehicleModifiersTable();
    private readonly AbilityVehicleModifiersDescriptor _modifiersDescriptor = new AbilityVehicleModifiersDescriptor();
    private readonly AbilityDescriptionsTable _abilityDescriptions = new AbilityDescriptionsTable();
    private readonly VehicleSheetLinkResolver _resolver = new VehicleSheetLinkResolver();

    public VehicleTests()
    {
        _slug = new VehicleSheet { name = "slug" }.With("_displayName", "Metal Slug")
            .With("_stats", new Stats().With("_values", Dictionary((_armor, 3))))
            .With("_abilities", new AbilitiesSheet().With("_abilities", new object[] { _heavy }));
        _bike = new VehicleSheet { name = "bike" }.With("_displayName", "Bike")
            .With("_abilities", new AbilitiesSheet().With("_abilities", new object[0]));
        _modifiers.With("_entries", Dictionary((_heavy, new
        {
            validVehicles = new object[] { _slug },
            modifiers = new { entries = new object[] { new { characteristic = _armor, value = 2 }, new { characteristic = _speed, value = -1 } } },
        })));
        var vehicleDescriptor = new VehicleSheetDescriptor()
            .With("_entries", new object[] { new { system = _slug, description = "A tank." }, new { system = _bike, description = "Fast." } })
            .With("_ablityDescriptions", _abilityDescriptions);
        _modifiersDescriptor.With("_table", _modifiers).With("_modifiersDescriptor", new ModifiersDescriptor())
            .With("_vehicleSheetDescriptor", vehicleDescriptor);
        _abilityDescriptions.With("_descriptors", new object[] { _modifiersDescriptor });
        _resolver.With("_table", new object[] { _slug, _bike }).With("_descriptor", vehicleDescriptor);
    }

    internal static object Dictionary(params (object Key, object Value)[] pairs) =>
        new { _pairs = System.Array.ConvertAll(pairs, p => (object)new { p.Key, p.Value }) };

    [Fact]
    public void VehicleValueAddsTheModifiersOfItsAbility()
    {
        var modifiers = _modifiers.GetModifiers(_heavy, _slug);

        Assert.Equal(3, _slug.GetValue(_armor, null));
        Assert.Equal(5, _slug.GetValue(_armor, modifiers));
        Assert.Equal(-1, _slug.GetValue(_speed, modifiers));
    }

    [Fact]
    public void LinkResolvesToTheVehicleDescription()
    {
        Assert.True(_resolver.TryGetValue("slug", out var slug));
        Assert.Equal("A tank.\nAbilities: <link=\"heavy\">Heavy Armor</link>", slug.Text);
        Assert.True(_resolver.TryGetValue("bike", out var bike));
        Assert.Equal("Fast.", bike.Text);
        Assert.False(_resolver.TryGetValue("tank", out var tank));
        Assert.Null(tank);
    }

    [Fact]
    public void AbilityDescriptionNamesItsVehiclesAndModifiers()
    {
        Assert.True(_abilityDescriptions.TryGetDescription(_heavy, out var description));
        Assert.Equal("When the unit uses a <link=\"slug\">Metal Slug</link>, they are awarded:\n- +2 Armor\n- -1 Speed", description.Text);
        Assert.True(_modifiersDescriptor.TryGetType(_heavy, out var type));
        Assert.Equal("[Perk]", type.FullType);
        Assert.False(_abilityDescriptions.TryGetDescription(_other, out _));
        Assert.False(_modifiersDescriptor.TryGetType(_other, out _));
    }

    [Fact]
    public void ModifiersApplyOnlyInTheVehiclesOfTheEntry()
    {
        Assert.True(_modifiers.TryGetValue(_heavy, _slug, out var modifiers));
        Assert.Equal(2, modifiers.Get(_armor));
        Assert.False(_modifiers.TryGetValue(_heavy, _bike, out _));
        Assert.Null(_modifiers.GetModifiers(_heavy, _bike));
        Assert.True(_modifiers.TryGetValue(_heavy, out var vehicles, out _));
        Assert.Equal(new[] { _slug }, vehicles.List);
        Assert.False(_modifiers.TryGetValue(_other, out _, out _));
    }

    [Fact]
    public void TablesHoldOnlyTheirVehicles()
    {
        var icon = new AssetReferenceAtlasedSprite();
        var sprites = new VehicleSpriteTable().With("_entriesRef", Dictionary((_slug, icon)));
        var strings = new VehicleStringTable().With("_entries", Dictionary((_slug, new { text = "Slug" })));
        var texts = new VehicleTextTable().With("_texts", Dictionary((_slug, "Metal Slug SV-001")));

        Assert.Same(icon, sprites.GetValue(_slug));
        Assert.Null(sprites.GetValue(_bike));
        Assert.Equal("Slug", strings.GetText(_slug));
        Assert.False(strings.TryGetText(_bike, out var text));
        Assert.Equal(string.Empty, text);
        Assert.Null(strings.GetText(_bike));
        Assert.Equal("Metal Slug SV-001", new VehicleTextTableSource { table = texts, key = _slug }.Text);
        Assert.Null(new VehicleTextTableSource { table = texts, key = _bike }.Text);
    }
}
