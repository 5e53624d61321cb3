using System.Collections;
using System.Collections.Generic;
using Rentetor.MetalSlug.Characters;
using Rentetor.MetalSlug.Vehicules;
using UnityEngine;
using Xunit;

public class CarTests
{
    class DriveCar : Car
    {
        public List<CharacterSheet> passengers;
        public CharacterSheet driver;

        protected override IEnumerator OnPlay()
        {
            SortingPassengers(passengers, out driver);
            yield return PlayCar("drive");
            yield return PlayPassenger("driver", "drive", driver);
        }
    }

    private static CharacterAnimPlayer Player(string name)
    {
        var gameObject = new GameObject(name);
        return gameObject.AddComponent<CharacterAnimPlayer>().With("_renderer", gameObject.AddComponent<SpriteRenderer>());
    }

    private static object Layer(CharacterAnimPlayer anim, string prefix, bool clean) =>
        new { anim, prefix = new object[] { new { Key = "drive", Value = prefix, cleanAfterAnimation = clean } } };

    [Fact]
    public void TransitionPlaysTheCarThenTheDriver()
    {
        var car0 = new Sprite { name = "car0" };
        var car1 = new Sprite { name = "car1" };
        var marco0 = new Sprite { name = "marco0" };
        var marco = new CharacterSheet { name = "marco" }.With("_prefix", "marco");
        var eri = new CharacterSheet { name = "eri" };
        var fio = new CharacterSheet { name = "fio" };
        var carPlayer = Player("car");
        var driverPlayer = Player("driver");
        driverPlayer.gameObject.SetActive(false);
        var table = new CharacterAnimationsTable().With("_animations", VehicleTests.Dictionary(
            ("car_drive", new { _directions = VehicleTests.Dictionary(("", new object[] { car0, car1 })) }),
            ("marco_drive", new { _directions = VehicleTests.Dictionary(("", new object[] { marco0 })) })));
        var car = new GameObject("car").AddComponent<DriveCar>().With("_table", table)
            .With("_passengerOrder", new object[] { marco, eri, fio })
            .With("_car", new object[] { Layer(carPlayer, "car_drive", false) })
            .With("_passengers", new object[] { new { id = "driver", layer = Layer(driverPlayer, "{0}_drive", true) } });
        car.passengers = new List<CharacterSheet> { marco, fio, eri };

        var shown = new List<(Sprite car, Sprite driver)>();
        car.StartCoroutine(car.Run());
        while (MonoBehaviour.RunFrame())
        {
            shown.Add((carPlayer.Renderer.sprite, driverPlayer.Renderer.sprite));
            Assert.True(shown.Count < 20);
        }

        Assert.Same(marco, car.driver);
        Assert.Equal(new[] { eri, fio }, car.passengers);
        Assert.Same(car1, carPlayer.Renderer.sprite);
        Assert.True(carPlayer.Renderer.flipX);
        Assert.True(driverPlayer.gameObject.activeSelf);
        Assert.Same(car1, shown.Find(s => s.driver == marco0).car);
        Assert.Null(driverPlayer.Renderer.sprite);

        car.ClearAll();
        Assert.Null(carPlayer.Renderer.sprite);
        Assert.Null(car.PlayPassenger("gunner", "drive", marco));
    }
}
