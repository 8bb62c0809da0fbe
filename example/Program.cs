// Stands in for the mod loader and the game: it does the host's part and no more.
using System;
using HarmonyLib;
using Jotunn.Managers;
using ValEx;

Traverse.Create(new Core()).Method("Awake").GetValue();
Traverse.Create(new Mechanics()).Method("Awake").GetValue();
PrefabManager.OnVanillaPrefabsAvailable();
Console.WriteLine("Modules: " + Core.ModuleCount);
Traverse.Create(new TeleportWorld()).Method("Awake").GetValue();
