using System;
using System.Collections;
using System.Collections.Generic;
using Rentetor.MetalSlug.Abilities;
using Rentetor.MetalSlug.Abilities.Descriptions;
using Rentetor.MetalSlug.Characteristics;
using Rentetor.MetalSlug.Characters;
using Rentetor.MetalSlug.Vehicles;
using Rentetor.MetalSlug.Vehicules;
using UnityEngine;

// The engine's part: assets as the editor saved them, then the frames.
object Dictionary(params (object Key, object Value)[] pairs) => new { _pairs = Array.ConvertAll(pairs, p => (object)new { p.Key, p.Value }) };

var armor = new Characteristic { name = "Armor" };
var cannon = new Ability { name = "cannon" }.With("_displayName", "Vulcan Cannon");
var slug = new VehicleSheet { name = "slug" }.With("_displayName", "Metal Slug")
    .With("_stats", new Stats().With("_values", Dictionary((armor, 3))))
    .With("_abilities", new AbilitiesSheet().With("_abilities", new object[] { cannon }));
var modifiersTable = new AbilityVehicleModifiersTable().With("_entries", Dictionary((cannon, new
{
    validVehicles = new object[] { slug },
    modifiers = new { entries = new object[] { new { characteristic = armor, value = 2 } } },
})));
var abilityDescriptions = new AbilityDescriptionsTable();
var vehicleDescriptor = new VehicleSheetDescriptor()
    .With("_entries", new object[] { new { system = slug, description = "The SV-001 tank." } })
    .With("_ablityDescriptions", abilityDescriptions);
abilityDescriptions.With("_descriptors", new object[]
{
    new AbilityVehicleModifiersDescriptor().With("_table", modifiersTable)
        .With("_modifiersDescriptor", new ModifiersDescriptor()).With("_vehicleSheetDescriptor", vehicleDescriptor),
});
var resolver = new VehicleSheetLinkResolver().With("_table", new object[] { slug }).With("_descriptor", vehicleDescriptor);

resolver.TryGetValue("slug", out var tooltip);
Console.WriteLine($"Tooltip of \"slug\": {tooltip.Text}");
Console.WriteLine($"Link \"tank\" resolves: {resolver.TryGetValue("tank", out _)}");
abilityDescriptions.TryGetDescription(cannon, out var description);
Console.WriteLine($"Ability {cannon.DisplayName}: {description.Text}");
Console.WriteLine($"Armor: {slug.GetValue(armor, null)}, with {cannon.DisplayName}: {slug.GetValue(armor, modifiersTable.GetModifiers(cannon, slug))}");

CharacterAnimPlayer Player(string name)
{
    var gameObject = new GameObject(name);
    return gameObject.AddComponent<CharacterAnimPlayer>().With("_renderer", gameObject.AddComponent<SpriteRenderer>());
}

object Frames(params string[] names) => new { _directions = Dictionary(("", Array.ConvertAll(names, n => (object)new Sprite { name = n }))) };

var hull = Player("hull");
var driver = Player("driver");
var marco = new CharacterSheet { name = "marco" }.With("_prefix", "marco");
var car = new GameObject("slug").AddComponent<Enter>()
    .With("_table", new CharacterAnimationsTable().With("_animations", Dictionary(("slug_open", Frames("open0", "open1", "open2")), ("marco_enter", Frames("enter0", "enter1")))))
    .With("_passengerOrder", new object[] { marco })
    .With("_car", new object[] { new { anim = hull, prefix = new object[] { new { Key = "enter", Value = "slug_open" } } } })
    .With("_passengers", new object[]
    {
        new { id = "driver", layer = new { anim = driver, prefix = new object[] { new { Key = "enter", Value = "{0}_enter", cleanAfterAnimation = true } } } },
    });
car.Passengers.Add(marco);

car.StartCoroutine(car.Run());
bool running;
var frame = 0;
do
{
    running = MonoBehaviour.RunFrame();
    Console.WriteLine($"Frame {++frame}: hull {hull.Renderer.sprite?.name ?? "-"}, driver {driver.Renderer.sprite?.name ?? "-"}");
}
while (running);

class Enter : Car
{
    public List<CharacterSheet> Passengers = new List<CharacterSheet>();

    protected override IEnumerator OnPlay()
    {
        SortingPassengers(Passengers, out var driver);
        yield return PlayCar("enter");
        yield return PlayPassenger("driver", "enter", driver);
    }
}
