/*
 * Builds display lists and label-to-raw-name lookups for the mouse and joystick inputs of Rewired
 * player 0, and assembles per-action entries for rebinding. Mouse names pass through the string
 * table's GetMouseJoystickString, while joystick list names stay raw. Axis elements found in the
 * general element list expand to two entries, made with two format strings or two suffixes, so the
 * name lists and maps follow the same expansion. Each action gets three entries, keyboard then
 * mouse then joystick, keyed by their running position in the map set.
 */
using System.Collections.Generic;
using Rewired;
using Svelto.DataStructures;

internal sealed partial class InputBindingCatalog
{
    public FasterList<string> GetMouseAxisNames()
    {
        // Player 0 is the only player read anywhere in this class.
        var player = ReInput.players.GetPlayer(0);
        var names = new FasterList<string>();
        var mouse = player.controllers.Mouse;

        for (int i = 0; i < mouse.AxisElementIdentifiers.Count; i++)
        {
            // Only axis identifiers are listed here, with one localized name each;
            // GetMouseButtonNames walks the full element list.
            names.Add(StringTableBase<StringTable>.Instance.GetMouseJoystickString(mouse.AxisElementIdentifiers[i].name));
        }

        return names;
    }

    public FasterList<string> GetMouseButtonNames()
    {
        var player = ReInput.players.GetPlayer(0);
        var names = new FasterList<string>();
        var mouse = player.controllers.Mouse;

        for (int i = 0; i < mouse.ElementIdentifiers.Count; i++)
        {
            var element = mouse.ElementIdentifiers[i];
            string label = StringTableBase<StringTable>.Instance.GetMouseJoystickString(element.name);

            // An axis element yields two names and any other element yields one, so 2 axes and 3
            // buttons give 7 names.
            if (element.elementType == ControllerElementType.Axis)
            {
                names.Add(string.Format(StringTable2.GetString(302677766), label));
                names.Add(string.Format(StringTable2.GetString(302677770), label));
            }
            else
            {
                names.Add(label);
            }
        }

        return names;
    }

    public Dictionary<string, string> GetMouseNameMap()
    {
        var map = new Dictionary<string, string>();
        var player = ReInput.players.GetPlayer(0);
        var mouseAxes = player.controllers.Mouse;
        var mouseElements = player.controllers.Mouse;
        string rawName = string.Empty;

        // Add throws ArgumentException when a label is already a key, so any two identifiers that
        // localize to the same label make this method throw rather than overwrite.
        for (int i = 0; i < mouseAxes.AxisElementIdentifiers.Count; i++)
        {
            rawName = mouseAxes.AxisElementIdentifiers[i].name;
            map.Add(StringTableBase<StringTable>.Instance.GetMouseJoystickString(rawName), rawName);
        }

        for (int i = 0; i < mouseElements.ElementIdentifiers.Count; i++)
        {
            var element = mouseElements.ElementIdentifiers[i];
            rawName = element.name;
            string label = StringTableBase<StringTable>.Instance.GetMouseJoystickString(rawName);

            if (element.elementType == ControllerElementType.Axis)
            {
                // Key and value use the same format string, so a formatted label maps to the raw
                // name formatted the same way.
                map.Add(string.Format(StringTable2.GetString(302677766), label), string.Format(StringTable2.GetString(302677766), rawName));
                map.Add(string.Format(StringTable2.GetString(302677770), label), string.Format(StringTable2.GetString(302677770), rawName));
            }
            else
            {
                map.Add(label, rawName);
            }
        }

        return map;
    }

    public FasterList<string> GetJoystickAxisNames()
    {
        var player = ReInput.players.GetPlayer(0);
        var names = new FasterList<string>();
        var joysticks = player.controllers.Joysticks;

        // Every joystick of the player contributes, in controller order, and joystick axis names
        // are returned raw, without the localization the mouse lists apply.
        for (int i = 0; i < joysticks.Count; i++)
        {
            var joystick = joysticks[i];

            for (int j = 0; j < joystick.AxisElementIdentifiers.Count; j++)
            {
                names.Add(joystick.AxisElementIdentifiers[j].name);
            }
        }

        return names;
    }

    public FasterList<string> GetJoystickButtonNames()
    {
        var player = ReInput.players.GetPlayer(0);
        var names = new FasterList<string>();
        var joysticks = player.controllers.Joysticks;

        for (int i = 0; i < joysticks.Count; i++)
        {
            var joystick = joysticks[i];

            for (int j = 0; j < joystick.ElementIdentifiers.Count; j++)
            {
                var element = joystick.ElementIdentifiers[j];

                if (element.elementType == ControllerElementType.Axis)
                {
                    // Joystick axis elements get two suffixed names instead of the two format
                    // strings the mouse list uses.
                    names.Add(element.name + StringTable2.GetString(302677876));
                    names.Add(element.name + StringTable2.GetString(302677887));
                }
                else
                {
                    names.Add(element.name);
                }
            }
        }

        return names;
    }

    public Dictionary<string, string> GetJoystickNameMap()
    {
        var map = new Dictionary<string, string>();
        var player = ReInput.players.GetPlayer(0);
        var joysticks = player.controllers.Joysticks;
        string rawName = string.Empty;

        for (int i = 0; i < joysticks.Count; i++)
        {
            var joystickAxes = joysticks[i];
            var joystickElements = joysticks[i];

            for (int j = 0; j < joystickAxes.AxisElementIdentifiers.Count; j++)
            {
                rawName = joystickAxes.AxisElementIdentifiers[j].name;
                // The indexer overwrites, so when several joysticks share a label the last
                // joystick's raw name wins, and a repeated label does not throw as it does in the
                // mouse map.
                map[StringTableBase<StringTable>.Instance.GetMouseJoystickString(rawName)] = rawName;
            }

            for (int j = 0; j < joystickElements.ElementIdentifiers.Count; j++)
            {
                var element = joystickElements.ElementIdentifiers[j];
                rawName = element.name;
                string label = StringTableBase<StringTable>.Instance.GetMouseJoystickString(rawName);

                if (element.elementType == ControllerElementType.Axis)
                {
                    map[string.Format(StringTable2.GetString(302677766), label)] = string.Format(StringTable2.GetString(302677766), rawName);
                    map[string.Format(StringTable2.GetString(302677770), label)] = string.Format(StringTable2.GetString(302677770), rawName);
                }
                else
                {
                    map[label] = rawName;
                }
            }
        }

        return map;
    }

    ControllerMap GetFirstMap(ControllerType controllerType, string category)
    {
        // Returns the first map of the named category for this controller type on player 0,
        // passing 0 as the controller argument.
        return ReInput.players.GetPlayer(0).controllers.maps.GetFirstMapInCategory(controllerType, 0, category);
    }

    void AddButtonEntries(ref ActionMapSet mapSet, ControllerMap keyboardMap, ControllerMap mouseMap, ControllerMap joystickMap, InputAction action, bool isEditable)
    {
        ActionEntry keyboardEntry = CreateButtonEntry(keyboardMap, action, isEditable);
        ActionEntry mouseEntry = CreateButtonEntry(mouseMap, action, isEditable);
        ActionEntry joystickEntry = CreateButtonEntry(joystickMap, action, isEditable);
        // Each entry's key is the entry count at the moment it is added, so keys continue from
        // what is already there: with 3 entries present, these three get keys 3, 4 and 5.
        mapSet.Entries.Add(mapSet.Entries.Count, keyboardEntry);
        mapSet.Entries.Add(mapSet.Entries.Count, mouseEntry);
        mapSet.Entries.Add(mapSet.Entries.Count, joystickEntry);
    }

    void AddAxisEntries(ref ActionMapSet mapSet, ControllerMap keyboardMap, ControllerMap mouseMap, ControllerMap joystickMap, InputAction action, Pole pole)
    {
        ActionEntry keyboardEntry = CreateAxisEntry(keyboardMap, action, pole);
        ActionEntry mouseEntry = CreateAxisEntry(mouseMap, action, pole);
        ActionEntry joystickEntry = CreateAxisEntry(joystickMap, action, pole);
        mapSet.Entries.Add(mapSet.Entries.Count, keyboardEntry);
        mapSet.Entries.Add(mapSet.Entries.Count, mouseEntry);
        mapSet.Entries.Add(mapSet.Entries.Count, joystickEntry);
    }

    ActionEntry CreateButtonEntry(ControllerMap map, InputAction action, bool isEditable)
    {
        IEnumerable<ActionElementMap> elementMaps = null;

        if (map != null)
        {
            // A null map leaves elementMaps null instead of failing, so an entry is still produced
            // for a controller that has no map.
            elementMaps = map.GetElementMapsWithAction(action.id);
        }

        // Button entries always carry Pole.Positive.
        return new ActionEntry(action.id, action.descriptiveName, Pole.Positive, elementMaps, map, action.type, isEditable);
    }

    /// <summary>
    /// Axis entries are always editable and keep the pole they bind.
    /// </summary>
    ActionEntry CreateAxisEntry(ControllerMap map, InputAction action, Pole pole)
    {
        // Same null-map handling as CreateButtonEntry, written inline as a conditional.
        return new ActionEntry(action.id, action.descriptiveName, pole, map == null ? null : map.GetElementMapsWithAction(action.id), map, action.type, true);
    }

    public static ControllerType ToControllerType(InputAssignmentButton.ControllerKind kind)
    {
        switch (kind)
        {
            case InputAssignmentButton.ControllerKind.Keyboard:
                return ControllerType.Keyboard;
            case InputAssignmentButton.ControllerKind.Mouse:
                return ControllerType.Mouse;
            case InputAssignmentButton.ControllerKind.Joystick:
                return ControllerType.Joystick;
            default:
                // Any unlisted kind falls back to Keyboard rather than throwing.
                return ControllerType.Keyboard;
        }
    }
}
