/*
 * Demonstrates the Cyro calls on hand-built game objects and prints each result: team queries on a
 * run, hand reads and a random draw on a match, resist slots on an aura, and aura charges on a
 * hero.
 */
#:project ../src/Cyro.csproj
using Cyro;

AtOManager run = new AtOManager();
run.team["mage"] = new Hero { Items = { "staff" }, Perks = { "focus" } };
run.team["knight"] = new Hero { Items = { "sword" }, Traits = { "guard" } };
Console.WriteLine($"mage holds staff: {run.CharacterHaveItem("mage", "staff")}");
Console.WriteLine($"team holds perk focus: {run.TeamHavePerk("focus")}");

Character WithHand(params string[] hand) => new Character { BattleCards = new BattleMatch.Deck { Cards = { [BattleMatch.DeckType.Hand] = new List<string>(hand) } } };
MatchManager match = new MatchManager { TeamHero = new List<Character> { WithHand("strike", "block"), WithHand("fireball") } };
Console.WriteLine($"hero 0 hand: {string.Join(", ", match.GetHeroHand(0))}");
Console.WriteLine($"hero 1 hand: {string.Join(", ", match.GetHeroHand(1))}");
// The upper bound is excluded, so the value lies from 1 to 9.
Console.WriteLine($"random draw in [1, 10): {match.GetRandomIntRange(1, 10)}");

AuraCurseData aura = new AuraCurseData();
// Fire claims the first empty slot and Cold the next, so the line below prints Fire, Cold, None.
run.GlobalAuraCurseModifyResist(aura, Enums.DamageType.Fire, 10, 1);
run.GlobalAuraCurseModifyResist(aura, Enums.DamageType.Cold, 5, 2);
Console.WriteLine($"resist slots: {aura.ResistModified}, {aura.ResistModified2}, {aura.ResistModified3}");

Character hero = match.TeamHero[0];
hero.SetAura(hero, aura, 3, false, Enums.CardClass.Mage, true, true);
Console.WriteLine($"hero 0 charges of the aura: {hero.AuraCharges[aura]}");
