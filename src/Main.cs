/*
 * Shows the player's last held long gun as a prop on their back. Each tick reads the held weapon
 * and its model, then removes the back prop if it matches the weapon now in hand. After a 200 ms
 * wait, if the weapon has changed, a prop of the earlier model replaces any existing one on the
 * upper spine.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Linq;
using System.Windows.Forms;

public partial class Main : Script
{
    /// <summary>
    /// Only weapons in this list are ever shown on the back; any other held weapon ends the tick
    /// early.
    /// </summary>
    private WeaponHash[] CompatibleWeapons;
    /// <summary>
    /// Holds at most one back prop, kept between ticks.
    /// </summary>
    private Prop WeaponOnBack;

    public Main()
    {
        CompatibleWeapons = new WeaponHash[]
        {
            WeaponHash.SMG,
            WeaponHash.AssaultSMG,
            WeaponHash.CombatPDW,
            WeaponHash.AssaultRifle,
            WeaponHash.CarbineRifle,
            WeaponHash.AdvancedRifle,
            WeaponHash.MG,
            WeaponHash.CombatMG,
            WeaponHash.PumpShotgun,
            WeaponHash.SawnOffShotgun,
            WeaponHash.AssaultShotgun,
            WeaponHash.BullpupShotgun,
            WeaponHash.SniperRifle,
            WeaponHash.HeavySniper,
            WeaponHash.GrenadeLauncher,
            WeaponHash.GrenadeLauncherSmoke,
            WeaponHash.RPG,
            WeaponHash.Minigun,
            WeaponHash.SpecialCarbine,
            WeaponHash.BullpupRifle,
            WeaponHash.HomingLauncher,
            WeaponHash.Musket,
            WeaponHash.MarksmanRifle,
            WeaponHash.HeavyShotgun,
            WeaponHash.Gusenberg,
            WeaponHash.Railgun,
        };
        Tick += OnTick;
        Interval = 1;
    }

    private void OnTick(object sender, EventArgs e)
    {
        var previousWeapon = Game.Player.Character.Weapons.Current.Hash;
        if (!CompatibleWeapons.Contains(previousWeapon)) return;
        if (Game.Player.Character.Weapons.CurrentWeaponObject == null) return;
        // The model is read now because after the switch the held object is a different weapon.
        var previousWeaponModel = Game.Player.Character.Weapons.CurrentWeaponObject.Model;
        // Drawing the same weapon again removes its copy from the back, so it isn't shown twice.
        if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, WeaponOnBack) && WeaponOnBack.Model == previousWeaponModel) { WeaponOnBack.Delete(); }
        // Pauses this script so a weapon switch has time to show in the hash read next.
        Script.Wait(200);
        var currentWeapon = Game.Player.Character.Weapons.Current.Hash;
        // A change during the wait means the earlier weapon was put away.
        if (currentWeapon != previousWeapon)
        {
            if (Function.Call<bool>(Hash.DOES_ENTITY_EXIST, WeaponOnBack)) { WeaponOnBack.Delete(); } // If the prop somehow wasn't deleted, do it right now
            WeaponOnBack = World.CreateProp(previousWeaponModel, Game.Player.Character.Position, false, false);
            WeaponOnBack.AttachTo(Game.Player.Character, Game.Player.Character.GetBoneIndex(Bone.SKEL_Spine3), new Vector3(0.075f, -0.15f, -0.02f), new Vector3(0.0f, 165.0f, 0.0f));
        }
    }    
}
