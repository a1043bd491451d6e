/*
 * Reads the weapon profiles from a JSON file that maps each weapon name to its profile.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using RecoilMaster.Models;
using RecoilMaster.Services.Interfaces;

namespace RecoilMaster.Services;

public class ConfigService(string path) : IConfigService
{
    public IReadOnlyDictionary<string, WeaponProfile> Profiles { get; } =
        JsonSerializer.Deserialize<Dictionary<string, WeaponProfile>>(File.ReadAllText(path))!;

    public WeaponProfile? GetWeaponProfile(string weaponName) =>
        Profiles.GetValueOrDefault(weaponName);
}
