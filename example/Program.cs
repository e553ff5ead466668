// The host's part: the loader starts the plugin, then the game puts each suit named on a player.
using System;
using LethalChristmas;
using ModelReplacement;
using UnityEngine;

new GameObject("Plugin").AddComponent(typeof(Plugin));
foreach (string suit in args)
{
    BodyReplacementBase outfit = ModelReplacementAPI.PutOnSuit(new GameObject("Player"), suit);
    Console.WriteLine(outfit == null ? $"{suit}: no replacement" : $"{suit}: {outfit.replacementModel.name}");
}
