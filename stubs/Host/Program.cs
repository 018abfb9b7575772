// Stands in for the host game started with BepInEx: it boots the game's assets, loads the plug-in
// from the given assembly as BepInEx does, then prints each faction with its units as the game's
// unit list shows them.
using System;
using System.Reflection;
using BepInEx;
using Landfall.TABS;
using UnityEngine;

public static class Program
{
    // The boot and load that the tests share.
    public static void Start(string pluginPath)
    {
        GameAssets.Boot();
        PluginLoader.Load(Assembly.LoadFrom(pluginPath));
    }

    static void Main(string[] args)
    {
        Start(args[0]);
        foreach (Faction faction in LandfallUnitDatabase.GetDatabase().Factions)
        {
            Console.WriteLine("Faction " + faction.Entity.Name);
            foreach (UnitBlueprint unit in faction.Units)
                Console.WriteLine("  " + unit.Entity.Name + ": cost " + unit.cost + ", health " + unit.health + ", mass " + unit.massMultiplier +
                    ", size " + unit.sizeMultiplier + ", damage x" + unit.damageMultiplier + ", base " + Name(unit.UnitBase) +
                    ", weapons " + Name(unit.RightWeapon) + " / " + Name(unit.LeftWeapon) + ", " + unit.m_props.Length + " props, " +
                    unit.objectsToSpawnAsChildren.Length + " moves");
        }
    }

    static string Name(GameObject asset) => asset ? asset.name : "none";
}
