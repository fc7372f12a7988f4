// Stand-in for GTA V and ScriptHookVDotNet v2: what src/Main.cs calls, over a plain world, and the
// host's RunFrame and Waiting.
using System;
using System.Collections.Generic;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X, Y, Z;
        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
    }
}

namespace GTA.Native
{
    public enum Hash { DOES_ENTITY_EXIST }

    public static class Function
    {
        /// <summary>
        /// Ignores the hash and only reports whether the first argument is in World.Entities, where
        /// the real Function.Call runs the named native.
        /// </summary>
        public static T Call<T>(Hash hash, params object[] args) => (T)(object)World.Entities.Contains(args[0] as Entity);
    }
}

namespace GTA
{
    using GTA.Math;

    public enum WeaponHash
    {
        Unarmed, Pistol, SMG, AssaultSMG, CombatPDW, AssaultRifle, CarbineRifle, AdvancedRifle, MG, CombatMG,
        PumpShotgun, SawnOffShotgun, AssaultShotgun, BullpupShotgun, SniperRifle, HeavySniper, GrenadeLauncher,
        GrenadeLauncherSmoke, RPG, Minigun, SpecialCarbine, BullpupRifle, HomingLauncher, Musket, MarksmanRifle,
        HeavyShotgun, Gusenberg, Railgun,
    }

    public enum Bone { SKEL_Spine3 }

    public class Script
    {
        public static Action Waiting;
        public event EventHandler Tick;
        public int Interval;

        public static void Wait(int ms)
        {
            System.Threading.Thread.Sleep(ms);
            Waiting?.Invoke();
        }

        public void RunFrame() => Tick?.Invoke(this, EventArgs.Empty);
    }

    public class Entity
    {
        public string Model;
        public Vector3 Position;
        public Entity AttachedTo;
        public int AttachedBone;

        public void Delete() => World.Entities.Remove(this);

        /// <summary>
        /// Offset and rotation are ignored here, unlike the real AttachTo, which passes them to the
        /// game.
        /// </summary>
        public void AttachTo(Entity entity, int bone, Vector3 offset, Vector3 rotation)
        {
            AttachedTo = entity;
            AttachedBone = bone;
        }
    }

    public class Prop : Entity { }

    public class Weapon { public WeaponHash Hash; }

    public class WeaponCollection
    {
        public Weapon Current = new Weapon();
        public Prop CurrentWeaponObject;
    }

    public class Ped : Entity
    {
        public WeaponCollection Weapons = new WeaponCollection();
        public int GetBoneIndex(Bone bone) => (int)bone;
    }

    public class Player { public Ped Character = new Ped { Model = "Player" }; }

    public static class Game { public static Player Player = new Player(); }

    public static class World
    {
        public static List<Entity> Entities = new List<Entity>();

        public static Prop CreateProp(string model, Vector3 position, bool dynamic, bool placeOnGround)
        {
            var prop = new Prop { Model = model, Position = position };
            Entities.Add(prop);
            return prop;
        }
    }
}
