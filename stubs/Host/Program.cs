// Stand-in for the game's executable: builds the content, loads the plug-ins through the BepInEx stand-in,
// steps a few frames and prints the game's unit catalogue.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Bootstrap;
using Landfall.TABS;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Host.exe PLUGIN.dll [PLUGIN.dll ...]");
            return 2;
        }
        GameContent.Build();
        Chainloader.Start(args);
        for (int i = 0; i < 3; i++) Engine.Step(1f / 30f);
        var factions = (List<Faction>)typeof(LandfallUnitDatabase).GetField("Factions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LandfallUnitDatabase.GetDatabase());
        foreach (var faction in factions)
        {
            Console.WriteLine("Faction " + faction.Entity.Name);
            foreach (var unit in faction.Units ?? new UnitBlueprint[0])
            {
                Console.WriteLine("  " + unit.Entity.Name + ": cost " + unit.forceCost + ", health " + unit.health
                    + (unit.Riders != null && unit.Riders.Length > 0 ? ", riders " + Names(unit.Riders.Select(r => r ? r.Entity.Name : null)) : ""));
                Console.WriteLine("    base " + (unit.UnitBase ? unit.UnitBase.name : "-") + "; weapons " + Names(new[] { unit.RightWeapon, unit.LeftWeapon }.Select(Name)));
                Console.WriteLine("    props " + Names((unit.m_props ?? new GameObject[0]).Select(Name)));
                Console.WriteLine("    moves " + Names((unit.objectsToSpawnAsChildren ?? new GameObject[0]).Select(Name)));
            }
        }
        return 0;
    }

    static string Name(GameObject obj) { return obj ? obj.name : null; }
    static string Names(IEnumerable<string> names)
    {
        var list = names.Where(n => n != null).ToList();
        return list.Count == 0 ? "-" : string.Join(", ", list);
    }
}
