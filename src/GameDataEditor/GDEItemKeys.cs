/*
 * Maps readable C# member names to the string keys that name game data entries, with one public
 * static string per entry and no methods. Members are grouped by the prefix before the first
 * underscore in their names. Each value is the member name with that prefix and its underscore
 * removed, so Item_car3_Wheel2 holds "car3_Wheel2". Callers read a field and pass its text on, for
 * example as the dataKey of GDEItemTypeData, which builds its saved-value keys from it.
 */
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// The fields are static but neither const nor readonly. Any code can reassign one at runtime,
    /// and every later reader then sees the new text. Because they are not const, the text is read
    /// from this class each time rather than compiled into the calling code.
    /// </summary>
    public class GDEItemKeys
    {
        /// <summary>
        /// Sixty keys, level1 through level60, in numeric order with no gaps. Text built from a
        /// number, such as "level" + 7, therefore equals LevelData_level7.
        /// </summary>
        public static string LevelData_level1 = "level1";
        public static string LevelData_level2 = "level2";
        public static string LevelData_level3 = "level3";
        public static string LevelData_level4 = "level4";
        public static string LevelData_level5 = "level5";
        public static string LevelData_level6 = "level6";
        public static string LevelData_level7 = "level7";
        public static string LevelData_level8 = "level8";
        public static string LevelData_level9 = "level9";
        public static string LevelData_level10 = "level10";
        public static string LevelData_level11 = "level11";
        public static string LevelData_level12 = "level12";
        public static string LevelData_level13 = "level13";
        public static string LevelData_level14 = "level14";
        public static string LevelData_level15 = "level15";
        public static string LevelData_level16 = "level16";
        public static string LevelData_level17 = "level17";
        public static string LevelData_level18 = "level18";
        public static string LevelData_level19 = "level19";
        public static string LevelData_level20 = "level20";
        public static string LevelData_level21 = "level21";
        public static string LevelData_level22 = "level22";
        public static string LevelData_level23 = "level23";
        public static string LevelData_level24 = "level24";
        public static string LevelData_level25 = "level25";
        public static string LevelData_level26 = "level26";
        public static string LevelData_level27 = "level27";
        public static string LevelData_level28 = "level28";
        public static string LevelData_level29 = "level29";
        public static string LevelData_level30 = "level30";
        public static string LevelData_level31 = "level31";
        public static string LevelData_level32 = "level32";
        public static string LevelData_level33 = "level33";
        public static string LevelData_level34 = "level34";
        public static string LevelData_level35 = "level35";
        public static string LevelData_level36 = "level36";
        public static string LevelData_level37 = "level37";
        public static string LevelData_level38 = "level38";
        public static string LevelData_level39 = "level39";
        public static string LevelData_level40 = "level40";
        public static string LevelData_level41 = "level41";
        public static string LevelData_level42 = "level42";
        public static string LevelData_level43 = "level43";
        public static string LevelData_level44 = "level44";
        public static string LevelData_level45 = "level45";
        public static string LevelData_level46 = "level46";
        public static string LevelData_level47 = "level47";
        public static string LevelData_level48 = "level48";
        public static string LevelData_level49 = "level49";
        public static string LevelData_level50 = "level50";
        public static string LevelData_level51 = "level51";
        public static string LevelData_level52 = "level52";
        public static string LevelData_level53 = "level53";
        public static string LevelData_level54 = "level54";
        public static string LevelData_level55 = "level55";
        public static string LevelData_level56 = "level56";
        public static string LevelData_level57 = "level57";
        public static string LevelData_level58 = "level58";
        public static string LevelData_level59 = "level59";
        public static string LevelData_level60 = "level60";
        /// <summary>
        /// Forty school level keys, schoollevel1 through schoollevel40. An equality or StartsWith
        /// test for "level1" does not match "schoollevel1", but EndsWith("level1") matches both
        /// "level1" and "schoollevel1".
        /// </summary>
        public static string LevelData_schoollevel1 = "schoollevel1";
        public static string LevelData_schoollevel2 = "schoollevel2";
        public static string LevelData_schoollevel3 = "schoollevel3";
        public static string LevelData_schoollevel4 = "schoollevel4";
        public static string LevelData_schoollevel5 = "schoollevel5";
        public static string LevelData_schoollevel6 = "schoollevel6";
        public static string LevelData_schoollevel7 = "schoollevel7";
        public static string LevelData_schoollevel8 = "schoollevel8";
        public static string LevelData_schoollevel9 = "schoollevel9";
        public static string LevelData_schoollevel10 = "schoollevel10";
        public static string LevelData_schoollevel11 = "schoollevel11";
        public static string LevelData_schoollevel12 = "schoollevel12";
        public static string LevelData_schoollevel13 = "schoollevel13";
        public static string LevelData_schoollevel14 = "schoollevel14";
        public static string LevelData_schoollevel15 = "schoollevel15";
        public static string LevelData_schoollevel16 = "schoollevel16";
        public static string LevelData_schoollevel17 = "schoollevel17";
        public static string LevelData_schoollevel18 = "schoollevel18";
        public static string LevelData_schoollevel19 = "schoollevel19";
        public static string LevelData_schoollevel20 = "schoollevel20";
        public static string LevelData_schoollevel21 = "schoollevel21";
        public static string LevelData_schoollevel22 = "schoollevel22";
        public static string LevelData_schoollevel23 = "schoollevel23";
        public static string LevelData_schoollevel24 = "schoollevel24";
        public static string LevelData_schoollevel25 = "schoollevel25";
        public static string LevelData_schoollevel26 = "schoollevel26";
        public static string LevelData_schoollevel27 = "schoollevel27";
        public static string LevelData_schoollevel28 = "schoollevel28";
        public static string LevelData_schoollevel29 = "schoollevel29";
        public static string LevelData_schoollevel30 = "schoollevel30";
        public static string LevelData_schoollevel31 = "schoollevel31";
        public static string LevelData_schoollevel32 = "schoollevel32";
        public static string LevelData_schoollevel33 = "schoollevel33";
        public static string LevelData_schoollevel34 = "schoollevel34";
        public static string LevelData_schoollevel35 = "schoollevel35";
        public static string LevelData_schoollevel36 = "schoollevel36";
        public static string LevelData_schoollevel37 = "schoollevel37";
        public static string LevelData_schoollevel38 = "schoollevel38";
        public static string LevelData_schoollevel39 = "schoollevel39";
        public static string LevelData_schoollevel40 = "schoollevel40";
        /// <summary>
        /// Sixteen car keys covering car1 to car16, declared out of numeric order. Code that needs
        /// cars in sequence has to sort by the number in the text rather than rely on the order
        /// here. "car1" is also a text prefix of "car10" to "car16" and of every "car1x_..." item
        /// key, so StartsWith("car1") cannot tell car1 from car12. Matching on "car1_" can.
        /// </summary>
        public static string Car_car13 = "car13";
        public static string Car_car16 = "car16";
        public static string Car_car9 = "car9";
        public static string Car_car10 = "car10";
        public static string Car_car15 = "car15";
        public static string Car_car14 = "car14";
        public static string Car_car12 = "car12";
        public static string Car_car11 = "car11";
        public static string Car_car2 = "car2";
        public static string Car_car6 = "car6";
        public static string Car_car8 = "car8";
        public static string Car_car1 = "car1";
        public static string Car_car4 = "car4";
        public static string Car_car7 = "car7";
        public static string Car_car3 = "car3";
        public static string Car_car5 = "car5";
        /// <summary>
        /// 240 part keys: fifteen for each of the sixteen cars, each formed as car key + "_" + part
        /// word + index 1 to 5. For example, car 7, Wheel, index 4 gives "car7_Wheel4", the value
        /// of Item_car7_Wheel4.
        /// </summary>
        public static string Item_car1_Paint1 = "car1_Paint1";
        public static string Item_car1_Paint2 = "car1_Paint2";
        public static string Item_car1_Paint3 = "car1_Paint3";
        public static string Item_car1_Paint4 = "car1_Paint4";
        public static string Item_car1_Paint5 = "car1_Paint5";
        /// <summary>
        /// Within every car's block the order is Paint1 to Paint5, then Borad1 to Borad5, then
        /// Wheel1 to Wheel5. The part word is compared as part of the whole string exactly as
        /// written here.
        /// </summary>
        public static string Item_car1_Borad1 = "car1_Borad1";
        public static string Item_car1_Borad2 = "car1_Borad2";
        public static string Item_car1_Borad3 = "car1_Borad3";
        public static string Item_car1_Borad4 = "car1_Borad4";
        public static string Item_car1_Borad5 = "car1_Borad5";
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        public static string Item_car2_Paint1 = "car2_Paint1";
        public static string Item_car2_Paint2 = "car2_Paint2";
        public static string Item_car2_Paint3 = "car2_Paint3";
        public static string Item_car2_Paint4 = "car2_Paint4";
        public static string Item_car2_Paint5 = "car2_Paint5";
        public static string Item_car2_Borad1 = "car2_Borad1";
        public static string Item_car2_Borad2 = "car2_Borad2";
        public static string Item_car2_Borad3 = "car2_Borad3";
        public static string Item_car2_Borad4 = "car2_Borad4";
        public static string Item_car2_Borad5 = "car2_Borad5";
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        public static string Item_car3_Paint1 = "car3_Paint1";
        public static string Item_car3_Paint2 = "car3_Paint2";
        public static string Item_car3_Paint3 = "car3_Paint3";
        public static string Item_car3_Paint4 = "car3_Paint4";
        public static string Item_car3_Paint5 = "car3_Paint5";
        public static string Item_car3_Borad1 = "car3_Borad1";
        public static string Item_car3_Borad2 = "car3_Borad2";
        public static string Item_car3_Borad3 = "car3_Borad3";
        public static string Item_car3_Borad4 = "car3_Borad4";
        public static string Item_car3_Borad5 = "car3_Borad5";
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        public static string Item_car4_Paint1 = "car4_Paint1";
        public static string Item_car4_Paint2 = "car4_Paint2";
        public static string Item_car4_Paint3 = "car4_Paint3";
        public static string Item_car4_Paint4 = "car4_Paint4";
        public static string Item_car4_Paint5 = "car4_Paint5";
        public static string Item_car4_Borad1 = "car4_Borad1";
        public static string Item_car4_Borad2 = "car4_Borad2";
        public static string Item_car4_Borad3 = "car4_Borad3";
        public static string Item_car4_Borad4 = "car4_Borad4";
        public static string Item_car4_Borad5 = "car4_Borad5";
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        public static string Item_car5_Paint1 = "car5_Paint1";
        public static string Item_car5_Paint2 = "car5_Paint2";
        public static string Item_car5_Paint3 = "car5_Paint3";
        public static string Item_car5_Paint4 = "car5_Paint4";
        public static string Item_car5_Paint5 = "car5_Paint5";
        public static string Item_car5_Borad1 = "car5_Borad1";
        public static string Item_car5_Borad2 = "car5_Borad2";
        public static string Item_car5_Borad3 = "car5_Borad3";
        public static string Item_car5_Borad4 = "car5_Borad4";
        public static string Item_car5_Borad5 = "car5_Borad5";
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        public static string Item_car6_Paint1 = "car6_Paint1";
        public static string Item_car6_Paint2 = "car6_Paint2";
        public static string Item_car6_Paint3 = "car6_Paint3";
        public static string Item_car6_Paint4 = "car6_Paint4";
        public static string Item_car6_Paint5 = "car6_Paint5";
        public static string Item_car6_Borad1 = "car6_Borad1";
        public static string Item_car6_Borad2 = "car6_Borad2";
        public static string Item_car6_Borad3 = "car6_Borad3";
        public static string Item_car6_Borad4 = "car6_Borad4";
        public static string Item_car6_Borad5 = "car6_Borad5";
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        public static string Item_car7_Paint1 = "car7_Paint1";
        public static string Item_car7_Paint2 = "car7_Paint2";
        public static string Item_car7_Paint3 = "car7_Paint3";
        public static string Item_car7_Paint4 = "car7_Paint4";
        public static string Item_car7_Paint5 = "car7_Paint5";
        public static string Item_car7_Borad1 = "car7_Borad1";
        public static string Item_car7_Borad2 = "car7_Borad2";
        public static string Item_car7_Borad3 = "car7_Borad3";
        public static string Item_car7_Borad4 = "car7_Borad4";
        public static string Item_car7_Borad5 = "car7_Borad5";
        public static string Item_car7_Wheel1 = "car7_Wheel1";
        public static string Item_car7_Wheel2 = "car7_Wheel2";
        public static string Item_car7_Wheel3 = "car7_Wheel3";
        public static string Item_car7_Wheel4 = "car7_Wheel4";
        public static string Item_car7_Wheel5 = "car7_Wheel5";
        public static string Item_car8_Paint1 = "car8_Paint1";
        public static string Item_car8_Paint2 = "car8_Paint2";
        public static string Item_car8_Paint3 = "car8_Paint3";
        public static string Item_car8_Paint4 = "car8_Paint4";
        public static string Item_car8_Paint5 = "car8_Paint5";
        public static string Item_car8_Borad1 = "car8_Borad1";
        public static string Item_car8_Borad2 = "car8_Borad2";
        public static string Item_car8_Borad3 = "car8_Borad3";
        public static string Item_car8_Borad4 = "car8_Borad4";
        public static string Item_car8_Borad5 = "car8_Borad5";
        public static string Item_car8_Wheel1 = "car8_Wheel1";
        public static string Item_car8_Wheel2 = "car8_Wheel2";
        public static string Item_car8_Wheel3 = "car8_Wheel3";
        public static string Item_car8_Wheel4 = "car8_Wheel4";
        public static string Item_car8_Wheel5 = "car8_Wheel5";
        public static string Item_car9_Paint1 = "car9_Paint1";
        public static string Item_car9_Paint2 = "car9_Paint2";
        public static string Item_car9_Paint3 = "car9_Paint3";
        public static string Item_car9_Paint4 = "car9_Paint4";
        public static string Item_car9_Paint5 = "car9_Paint5";
        public static string Item_car9_Borad1 = "car9_Borad1";
        public static string Item_car9_Borad2 = "car9_Borad2";
        public static string Item_car9_Borad3 = "car9_Borad3";
        public static string Item_car9_Borad4 = "car9_Borad4";
        public static string Item_car9_Borad5 = "car9_Borad5";
        public static string Item_car9_Wheel1 = "car9_Wheel1";
        public static string Item_car9_Wheel2 = "car9_Wheel2";
        public static string Item_car9_Wheel3 = "car9_Wheel3";
        public static string Item_car9_Wheel4 = "car9_Wheel4";
        public static string Item_car9_Wheel5 = "car9_Wheel5";
        public static string Item_car10_Paint1 = "car10_Paint1";
        public static string Item_car10_Paint2 = "car10_Paint2";
        public static string Item_car10_Paint3 = "car10_Paint3";
        public static string Item_car10_Paint4 = "car10_Paint4";
        public static string Item_car10_Paint5 = "car10_Paint5";
        public static string Item_car10_Borad1 = "car10_Borad1";
        public static string Item_car10_Borad2 = "car10_Borad2";
        public static string Item_car10_Borad3 = "car10_Borad3";
        public static string Item_car10_Borad4 = "car10_Borad4";
        public static string Item_car10_Borad5 = "car10_Borad5";
        public static string Item_car10_Wheel1 = "car10_Wheel1";
        public static string Item_car10_Wheel2 = "car10_Wheel2";
        public static string Item_car10_Wheel3 = "car10_Wheel3";
        public static string Item_car10_Wheel4 = "car10_Wheel4";
        public static string Item_car10_Wheel5 = "car10_Wheel5";
        public static string Item_car11_Paint1 = "car11_Paint1";
        public static string Item_car11_Paint2 = "car11_Paint2";
        public static string Item_car11_Paint3 = "car11_Paint3";
        public static string Item_car11_Paint4 = "car11_Paint4";
        public static string Item_car11_Paint5 = "car11_Paint5";
        public static string Item_car11_Borad1 = "car11_Borad1";
        public static string Item_car11_Borad2 = "car11_Borad2";
        public static string Item_car11_Borad3 = "car11_Borad3";
        public static string Item_car11_Borad4 = "car11_Borad4";
        public static string Item_car11_Borad5 = "car11_Borad5";
        public static string Item_car11_Wheel1 = "car11_Wheel1";
        public static string Item_car11_Wheel2 = "car11_Wheel2";
        public static string Item_car11_Wheel3 = "car11_Wheel3";
        public static string Item_car11_Wheel4 = "car11_Wheel4";
        public static string Item_car11_Wheel5 = "car11_Wheel5";
        public static string Item_car12_Paint1 = "car12_Paint1";
        public static string Item_car12_Paint2 = "car12_Paint2";
        public static string Item_car12_Paint3 = "car12_Paint3";
        public static string Item_car12_Paint4 = "car12_Paint4";
        public static string Item_car12_Paint5 = "car12_Paint5";
        public static string Item_car12_Borad1 = "car12_Borad1";
        public static string Item_car12_Borad2 = "car12_Borad2";
        public static string Item_car12_Borad3 = "car12_Borad3";
        public static string Item_car12_Borad4 = "car12_Borad4";
        public static string Item_car12_Borad5 = "car12_Borad5";
        public static string Item_car12_Wheel1 = "car12_Wheel1";
        public static string Item_car12_Wheel2 = "car12_Wheel2";
        public static string Item_car12_Wheel3 = "car12_Wheel3";
        public static string Item_car12_Wheel4 = "car12_Wheel4";
        public static string Item_car12_Wheel5 = "car12_Wheel5";
        public static string Item_car13_Paint1 = "car13_Paint1";
        public static string Item_car13_Paint2 = "car13_Paint2";
        public static string Item_car13_Paint3 = "car13_Paint3";
        public static string Item_car13_Paint4 = "car13_Paint4";
        public static string Item_car13_Paint5 = "car13_Paint5";
        public static string Item_car13_Borad1 = "car13_Borad1";
        public static string Item_car13_Borad2 = "car13_Borad2";
        public static string Item_car13_Borad3 = "car13_Borad3";
        public static string Item_car13_Borad4 = "car13_Borad4";
        public static string Item_car13_Borad5 = "car13_Borad5";
        public static string Item_car13_Wheel1 = "car13_Wheel1";
        public static string Item_car13_Wheel2 = "car13_Wheel2";
        public static string Item_car13_Wheel3 = "car13_Wheel3";
        public static string Item_car13_Wheel4 = "car13_Wheel4";
        public static string Item_car13_Wheel5 = "car13_Wheel5";
        public static string Item_car14_Paint1 = "car14_Paint1";
        public static string Item_car14_Paint2 = "car14_Paint2";
        public static string Item_car14_Paint3 = "car14_Paint3";
        public static string Item_car14_Paint4 = "car14_Paint4";
        public static string Item_car14_Paint5 = "car14_Paint5";
        public static string Item_car14_Borad1 = "car14_Borad1";
        public static string Item_car14_Borad2 = "car14_Borad2";
        public static string Item_car14_Borad3 = "car14_Borad3";
        public static string Item_car14_Borad4 = "car14_Borad4";
        public static string Item_car14_Borad5 = "car14_Borad5";
        public static string Item_car14_Wheel1 = "car14_Wheel1";
        public static string Item_car14_Wheel2 = "car14_Wheel2";
        public static string Item_car14_Wheel3 = "car14_Wheel3";
        public static string Item_car14_Wheel4 = "car14_Wheel4";
        public static string Item_car14_Wheel5 = "car14_Wheel5";
        public static string Item_car15_Paint1 = "car15_Paint1";
        public static string Item_car15_Paint2 = "car15_Paint2";
        public static string Item_car15_Paint3 = "car15_Paint3";
        public static string Item_car15_Paint4 = "car15_Paint4";
        public static string Item_car15_Paint5 = "car15_Paint5";
        public static string Item_car15_Borad1 = "car15_Borad1";
        public static string Item_car15_Borad2 = "car15_Borad2";
        public static string Item_car15_Borad3 = "car15_Borad3";
        public static string Item_car15_Borad4 = "car15_Borad4";
        public static string Item_car15_Borad5 = "car15_Borad5";
        public static string Item_car15_Wheel1 = "car15_Wheel1";
        public static string Item_car15_Wheel2 = "car15_Wheel2";
        public static string Item_car15_Wheel3 = "car15_Wheel3";
        public static string Item_car15_Wheel4 = "car15_Wheel4";
        public static string Item_car15_Wheel5 = "car15_Wheel5";
        /// <summary>
        /// Last car block. The Car, Item and carUnlock groups each cover car1 to car16, so a car
        /// added to one group has no counterpart in the others until matching keys are added there
        /// too.
        /// </summary>
        public static string Item_car16_Paint1 = "car16_Paint1";
        public static string Item_car16_Paint2 = "car16_Paint2";
        public static string Item_car16_Paint3 = "car16_Paint3";
        public static string Item_car16_Paint4 = "car16_Paint4";
        public static string Item_car16_Paint5 = "car16_Paint5";
        public static string Item_car16_Borad1 = "car16_Borad1";
        public static string Item_car16_Borad2 = "car16_Borad2";
        public static string Item_car16_Borad3 = "car16_Borad3";
        public static string Item_car16_Borad4 = "car16_Borad4";
        public static string Item_car16_Borad5 = "car16_Borad5";
        public static string Item_car16_Wheel1 = "car16_Wheel1";
        public static string Item_car16_Wheel2 = "car16_Wheel2";
        public static string Item_car16_Wheel3 = "car16_Wheel3";
        public static string Item_car16_Wheel4 = "car16_Wheel4";
        public static string Item_car16_Wheel5 = "car16_Wheel5";
        /// <summary>
        /// A single key whose text equals its group name.
        /// </summary>
        public static string UserData_UserData = "UserData";
        /// <summary>
        /// Four scene keys, scene1 to scene4. The UnLockItem group below has sceneUnlock1 to
        /// sceneUnlock4 with the same numbering.
        /// </summary>
        public static string SceneData_scene1 = "scene1";
        public static string SceneData_scene2 = "scene2";
        public static string SceneData_scene3 = "scene3";
        public static string SceneData_scene4 = "scene4";
        /// <summary>
        /// Five shop pack keys, pack1 to pack5. The same count as cashPackUnlock1 to
        /// cashPackUnlock5 below.
        /// </summary>
        public static string Shop_pack1 = "pack1";
        public static string Shop_pack2 = "pack2";
        public static string Shop_pack3 = "pack3";
        public static string Shop_pack4 = "pack4";
        public static string Shop_pack5 = "pack5";
        /// <summary>
        /// Scene unlock keys. Their text starts with "sceneUnlock", not "scene" + number, so they
        /// do not collide with the SceneData keys.
        /// </summary>
        public static string UnLockItem_sceneUnlock1 = "sceneUnlock1";
        public static string UnLockItem_sceneUnlock2 = "sceneUnlock2";
        public static string UnLockItem_sceneUnlock3 = "sceneUnlock3";
        /// <summary>
        /// A "_FirstPurchase" twin is the base key's text plus that suffix, e.g. sceneUnlock3
        /// becomes sceneUnlock3_FirstPurchase. Among the scene unlocks, only 3 and 4 have twins.
        /// </summary>
        public static string UnLockItem_sceneUnlock3_FirstPurchase = "sceneUnlock3_FirstPurchase";
        public static string UnLockItem_sceneUnlock4 = "sceneUnlock4";
        public static string UnLockItem_sceneUnlock4_FirstPurchase = "sceneUnlock4_FirstPurchase";
        /// <summary>
        /// Cash pack unlocks 1 to 5. Their _FirstPurchase twins follow for 2 to 5 only, so no
        /// cashPackUnlock1_FirstPurchase key exists here.
        /// </summary>
        public static string UnLockItem_cashPackUnlock1 = "cashPackUnlock1";
        public static string UnLockItem_cashPackUnlock2 = "cashPackUnlock2";
        public static string UnLockItem_cashPackUnlock3 = "cashPackUnlock3";
        public static string UnLockItem_cashPackUnlock4 = "cashPackUnlock4";
        public static string UnLockItem_cashPackUnlock5 = "cashPackUnlock5";
        public static string UnLockItem_cashPackUnlock2_FirstPurchase = "cashPackUnlock2_FirstPurchase";
        public static string UnLockItem_cashPackUnlock3_FirstPurchase = "cashPackUnlock3_FirstPurchase";
        public static string UnLockItem_cashPackUnlock4_FirstPurchase = "cashPackUnlock4_FirstPurchase";
        public static string UnLockItem_cashPackUnlock5_FirstPurchase = "cashPackUnlock5_FirstPurchase";
        /// <summary>
        /// These keys carry a second underscore. Splitting "cashPackUnlock_offer1" on '_' gives
        /// "cashPackUnlock" and "offer1", not a number as the numbered cash pack keys would.
        /// </summary>
        public static string UnLockItem_cashPackUnlock_offer1 = "cashPackUnlock_offer1";
        public static string UnLockItem_cashPackUnlock_offer2 = "cashPackUnlock_offer2";
        public static string UnLockItem_cashPackUnlock_item = "cashPackUnlock_item";
        /// <summary>
        /// Sixteen car unlock keys numbered like the Car keys. "carUnlock1" is also a text prefix
        /// of carUnlock10 to carUnlock16, so prefix tests need care here too.
        /// </summary>
        public static string UnLockItem_carUnlock1 = "carUnlock1";
        public static string UnLockItem_carUnlock2 = "carUnlock2";
        public static string UnLockItem_carUnlock3 = "carUnlock3";
        public static string UnLockItem_carUnlock4 = "carUnlock4";
        public static string UnLockItem_carUnlock5 = "carUnlock5";
        public static string UnLockItem_carUnlock6 = "carUnlock6";
        public static string UnLockItem_carUnlock7 = "carUnlock7";
        public static string UnLockItem_carUnlock8 = "carUnlock8";
        public static string UnLockItem_carUnlock9 = "carUnlock9";
        public static string UnLockItem_carUnlock10 = "carUnlock10";
        public static string UnLockItem_carUnlock11 = "carUnlock11";
        public static string UnLockItem_carUnlock12 = "carUnlock12";
        public static string UnLockItem_carUnlock13 = "carUnlock13";
        public static string UnLockItem_carUnlock14 = "carUnlock14";
        public static string UnLockItem_carUnlock15 = "carUnlock15";
        public static string UnLockItem_carUnlock16 = "carUnlock16";
        /// <summary>
        /// FirstPurchase twins exist for cars 5 to 8 and 13 to 16 only. Cars 1 to 4 and 9 to 12
        /// have none in this class.
        /// </summary>
        public static string UnLockItem_carUnlock5_FirstPurchase = "carUnlock5_FirstPurchase";
        public static string UnLockItem_carUnlock6_FirstPurchase = "carUnlock6_FirstPurchase";
        public static string UnLockItem_carUnlock7_FirstPurchase = "carUnlock7_FirstPurchase";
        public static string UnLockItem_carUnlock8_FirstPurchase = "carUnlock8_FirstPurchase";
        public static string UnLockItem_carUnlock13_FirstPurchase = "carUnlock13_FirstPurchase";
        public static string UnLockItem_carUnlock14_FirstPurchase = "carUnlock14_FirstPurchase";
        public static string UnLockItem_carUnlock15_FirstPurchase = "carUnlock15_FirstPurchase";
        public static string UnLockItem_carUnlock16_FirstPurchase = "carUnlock16_FirstPurchase";
        /// <summary>
        /// Three part unlock keys with no car number. The middle word here is "Board", which
        /// differs from the "Borad" segment of the Item keys, so no substring is shared between the
        /// two.
        /// </summary>
        public static string UnLockItem_carPaintUnlock = "carPaintUnlock";
        public static string UnLockItem_carWheelUnlock = "carWheelUnlock";
        public static string UnLockItem_carBoardUnlock = "carBoardUnlock";
        /// <summary>
        /// A single unnumbered key, followed by gamemodeUnlock1 as the only game mode unlock and
        /// two numbered special offer unlock items.
        /// </summary>
        public static string UnLockItem_carUpgrade = "carUpgrade";
        public static string UnLockItem_gamemodeUnlock1 = "gamemodeUnlock1";
        public static string UnLockItem_specialOfferUnlockItem1 = "specialOfferUnlockItem1";
        public static string UnLockItem_specialOfferUnlockItem2 = "specialOfferUnlockItem2";
        /// <summary>
        /// Eight unlock type names. Coin, Dollar and WatchAd are single words, and three more join
        /// two of them with "And" in the order shown. Splitting on "And" recovers the parts, e.g.
        /// "WatchAdAndDollar" gives "WatchAd" and "Dollar". Equality with the default string
        /// comparison depends on that order, so "DollarAndCoin" would not match CoinAndDollar.
        /// </summary>
        public static string UnlockType_Coin = "Coin";
        public static string UnlockType_Dollar = "Dollar";
        public static string UnlockType_WatchAd = "WatchAd";
        public static string UnlockType_CoinAndDollar = "CoinAndDollar";
        public static string UnlockType_CoinAndWatchAd = "CoinAndWatchAd";
        public static string UnlockType_WatchAdAndDollar = "WatchAdAndDollar";
        /// <summary>
        /// Gift and Tip stand alone, with no combined forms in this class.
        /// </summary>
        public static string UnlockType_Gift = "Gift";
        public static string UnlockType_Tip = "Tip";
        /// <summary>
        /// Thirteen special offer keys, offer1 to offer13. "offer1" is a prefix of offer10 to
        /// offer13 and also appears inside "cashPackUnlock_offer1", so an ordinal
        /// Contains("offer1") matches six keys across groups.
        /// </summary>
        public static string SpecialOffer_offer1 = "offer1";
        public static string SpecialOffer_offer2 = "offer2";
        public static string SpecialOffer_offer3 = "offer3";
        public static string SpecialOffer_offer4 = "offer4";
        public static string SpecialOffer_offer5 = "offer5";
        public static string SpecialOffer_offer6 = "offer6";
        public static string SpecialOffer_offer7 = "offer7";
        public static string SpecialOffer_offer8 = "offer8";
        public static string SpecialOffer_offer9 = "offer9";
        public static string SpecialOffer_offer10 = "offer10";
        public static string SpecialOffer_offer11 = "offer11";
        public static string SpecialOffer_offer12 = "offer12";
        public static string SpecialOffer_offer13 = "offer13";
        /// <summary>
        /// Ten item type names, all plain words without digits or underscores. The default string
        /// equality is case-sensitive, so "paint" does not equal ItemType_Paint.
        /// </summary>
        public static string ItemType_Vehicle = "Vehicle";
        public static string ItemType_Wheel = "Wheel";
        public static string ItemType_Board = "Board";
        public static string ItemType_Paint = "Paint";
        public static string ItemType_Scene = "Scene";
        public static string ItemType_CashPack = "CashPack";
        public static string ItemType_GameMode = "GameMode";
        public static string ItemType_Stunt = "Stunt";
        public static string ItemType_LotteryChance = "LotteryChance";
        public static string ItemType_RemoveAd = "RemoveAd";
        /// <summary>
        /// Eighteen lottery keys, Lottery1 to Lottery18. This is the only numbered group whose text
        /// begins with a capital letter.
        /// </summary>
        public static string Lottery_Lottery1 = "Lottery1";
        public static string Lottery_Lottery2 = "Lottery2";
        public static string Lottery_Lottery3 = "Lottery3";
        public static string Lottery_Lottery4 = "Lottery4";
        public static string Lottery_Lottery5 = "Lottery5";
        public static string Lottery_Lottery6 = "Lottery6";
        public static string Lottery_Lottery7 = "Lottery7";
        public static string Lottery_Lottery8 = "Lottery8";
        public static string Lottery_Lottery9 = "Lottery9";
        public static string Lottery_Lottery10 = "Lottery10";
        public static string Lottery_Lottery11 = "Lottery11";
        public static string Lottery_Lottery12 = "Lottery12";
        public static string Lottery_Lottery13 = "Lottery13";
        public static string Lottery_Lottery14 = "Lottery14";
        public static string Lottery_Lottery15 = "Lottery15";
        public static string Lottery_Lottery16 = "Lottery16";
        public static string Lottery_Lottery17 = "Lottery17";
        /// <summary>
        /// Renaming a field here does not change the text callers receive. Editing a value string,
        /// however, changes every key derived from it, such as the "&lt;value&gt;_TypeName" entry
        /// GDEItemTypeData reads and writes through GDEDataManager.
        /// </summary>
        public static string Lottery_Lottery18 = "Lottery18";
    }
}
