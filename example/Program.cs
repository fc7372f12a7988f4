// Plays the host's part: creates the script, runs a frame for each weapon named, in which the
// player takes it, and prints the world's entities.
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
            var weapon = (WeaponHash)Enum.Parse(typeof(WeaponHash), name);
            Script.Waiting = () => weapons.Current.Hash = weapon;
            script.RunFrame();
            weapons.Current.Hash = weapon;
            Console.WriteLine(name);
            foreach (var e in World.Entities)
                Console.WriteLine($" {e.Model} on {e.AttachedTo.Model} {(Bone)e.AttachedBone} {e.Offset} {e.Rotation}");
        }
    }
}
