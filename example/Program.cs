// Plays the host's part: creates the script, runs a frame for each weapon named, in which the
// player takes it (Vehicle: gets in, no weapon object), and prints the world's entities.
using GTA;
using System;

class Program
{
    static void Main(string[] args)
    {
        var script = new Main();
        var weapons = Game.Player.Character.Weapons;
        foreach (var name in args)
        {
            var weapon = name == "Vehicle" ? weapons.Current.Hash : (WeaponHash)Enum.Parse(typeof(WeaponHash), name);
            Script.Waiting = () => weapons.Current.Hash = weapon;
            script.RunFrame();
            weapons.Current.Hash = weapon;
            weapons.CurrentWeaponObject = name == "Vehicle" ? null : new Prop { Model = name };
            Console.WriteLine(name);
            foreach (var e in World.Entities)
                Console.WriteLine($" {e.Model} on {e.AttachedTo.Model} {(Bone)e.AttachedBone}");
        }
    }
}
