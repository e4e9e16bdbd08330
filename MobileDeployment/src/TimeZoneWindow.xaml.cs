/*
 * Shows a two-level picker of time zone ID strings such as "Asia/Seoul" in a WPF dialog.
 * list_region lists the countries in TimezoneChoice2. A country with several zones has an empty
 * AndroidID and a SubMenu code, which List_region_SelectionChanged turns into one of the
 * per-country arrays shown in list_timezone. txt_filter narrows the country list through
 * UserFilter and resets the second list on every edit. The Choose getter reads the picked ID back
 * from whichever list holds it, and its setter walks the same arrays to preselect both lists from
 * an ID, relying on hard-coded row indices that must match the order of TimezoneChoice2.
 */
using MobileDeployment.Helper.Inner;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace MobileDeployment
{
    /// <summary>
    /// TimeZoneWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class TimeZoneWindow : Window
    {
        /// <summary>
        /// Country rows bound to list_region. Each row either carries a zone ID directly or has an
        /// empty AndroidID and a SubMenu code from 1001 to 1025 that names a sub-array. The Choose
        /// setter and every Check method select rows here by position, so the order of this array
        /// is part of the contract, not just the display order.
        /// </summary>
        public TZone[] TimezoneChoice2;
        /// <summary>
        /// Ten zones shown when the row with SubMenu 1001 is picked; that row sits at index 8 of
        /// TimezoneChoice2, the value CheckAntarctica passes to Region_MoveTo.
        /// </summary>
        public TZone[] Timezone_Antarctica;
        /// <summary>
        /// Two zones behind SubMenu 1001's neighbour, code 1002, whose parent row is at index 10;
        /// CheckArgentina hard-codes that 10.
        /// </summary>
        public TZone[] Timezone_Argentina;
        /// <summary>
        /// Eight zones for SubMenu 1003, parent row at index 13. One of its IDs starts with
        /// "Antarctica/", so the list an ID belongs to cannot be told from its prefix; only the
        /// array contents decide.
        /// </summary>
        public TZone[] Timezone_Australia;
        /// <summary>
        /// Six zones for SubMenu 1004, parent row at index 29, the index CheckBrazil selects.
        /// </summary>
        public TZone[] Timezone_Brazil;
        /// <summary>
        /// Ten zones for SubMenu 1005, parent row at index 38.
        /// </summary>
        public TZone[] Timezone_Canada;
        /// <summary>
        /// Three zones for SubMenu 1006, parent row at index 44.
        /// </summary>
        public TZone[] Timezone_Chile;
        /// <summary>
        /// Two zones for SubMenu 1007, parent row at index 45, directly after the 1006 row, so
        /// inserting a country between them shifts only the later index.
        /// </summary>
        public TZone[] Timezone_China;
        /// <summary>
        /// Two zones for SubMenu 1008, whose parent row is the STR_Congo_Kinshasa entry at index
        /// 51.
        /// </summary>
        public TZone[] Timezone_Kinshasa;
        /// <summary>
        /// Two zones for SubMenu 1009, parent row at index 58.
        /// </summary>
        public TZone[] Timezone_Cyprus;
        /// <summary>
        /// Two zones for SubMenu 1010, parent row at index 64.
        /// </summary>
        public TZone[] Timezone_Ecuador;
        /// <summary>
        /// Three zones for SubMenu 1011, whose parent row is the STR_FrenchPolynesia entry at index
        /// 77; CheckFrancePolynessis reads this array.
        /// </summary>
        public TZone[] Timezone_France_Polynessis;
        /// <summary>
        /// Four zones for SubMenu 1012, parent row at index 86.
        /// </summary>
        public TZone[] Timezone_Greenland;
        /// <summary>
        /// Three zones for SubMenu 1013, parent row at index 101.
        /// </summary>
        public TZone[] Timezone_Indonesia;
        /// <summary>
        /// Three zones for SubMenu 1014, parent row at index 112; the method that searches it is
        /// named CheckKazahstan.
        /// </summary>
        public TZone[] Timezone_Kazakhstan;
        /// <summary>
        /// Three zones for SubMenu 1015, parent row at index 114; searched by CheckKirbati.
        /// </summary>
        public TZone[] Timezone_Kiribati;
        /// <summary>
        /// Seven zones for SubMenu 1016, parent row at index 139.
        /// </summary>
        public TZone[] Timezone_Mexico;
        /// <summary>
        /// Three zones for SubMenu 1017, parent row at index 140, immediately after the 1016 row.
        /// </summary>
        public TZone[] Timezone_Micronesia;
        /// <summary>
        /// Three zones for SubMenu 1018, parent row at index 143.
        /// </summary>
        public TZone[] Timezone_Mongolia;
        /// <summary>
        /// Two zones for SubMenu 1019, parent row at index 154.
        /// </summary>
        public TZone[] Timezone_New_Zealand;
        /// <summary>
        /// Two zones for SubMenu 1020, parent row at index 168.
        /// </summary>
        public TZone[] Timezone_Papua;
        /// <summary>
        /// Two zones for SubMenu 1021, parent row at index 174.
        /// </summary>
        public TZone[] Timezone_Portugal;
        /// <summary>
        /// Nineteen zones for SubMenu 1022, parent row at index 179. This is the longest sub-list,
        /// with both "Europe/" and "Asia/" IDs.
        /// </summary>
        public TZone[] Timezone_Russia;
        /// <summary>
        /// Two zones for SubMenu 1023, parent row at index 198; searched by CheckSpaina.
        /// </summary>
        public TZone[] Timezone_Spain;
        /// <summary>
        /// Two zones for SubMenu 1024, whose parent row is the STR_OutlyingIslands entry at index
        /// 227.
        /// </summary>
        public TZone[] Timezone_Outlying;
        /// <summary>
        /// Eight zones for SubMenu 1025, parent row at index 233, the last sub-list the Choose
        /// setter tries.
        /// </summary>
        public TZone[] Timezone_US;

        /// <summary>
        /// Builds all country and zone arrays, then creates the XAML controls, binds the country
        /// list and installs the text filter. Every Text is looked up with
        /// Application.Current.FindResource and cast to string. FindResource throws when a key is
        /// missing, so a resource dictionary without one of these keys makes the window fail to
        /// construct.
        /// </summary>
        public TimeZoneWindow()
        {

            // Row order here fixes the indices used elsewhere. For example, Antarctica is row 8,
            // Argentina row 10 and US row 233. Adding, removing or moving any row before a parent
            // row shifts that parent's index, and the matching CheckX call would then select
            // whichever country lands on the old number.
            TimezoneChoice2 = new TZone[]
            {
                new TZone() {Text = (string)Application.Current.FindResource("STR_Afghanistan"), AndroidID = "Asia/Kabul"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_AlandIslands"), AndroidID = "Europe/Mariehamn"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Albania"), AndroidID = "Europe/Tirane"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Algeria"), AndroidID = "Africa/Algiers"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_AmericanSamoa"), AndroidID = "Pacific/Pago_Pago"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Andorra"), AndroidID = "Europe/Andorra"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Angola"), AndroidID = "Africa/Luanda"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Anguilla"), AndroidID = "America/Anguilla"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Antarctica"), AndroidID = "", SubMenu = 1001},
                new TZone() {Text = (string)Application.Current.FindResource("STR_AntiguaBarbuda"), AndroidID = "America/Antigua"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Argentina"), AndroidID = "", SubMenu = 1002},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Armenia"), AndroidID = "Asia/Yerevan"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Aruba"), AndroidID = "America/Aruba"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Australia"), AndroidID = "", SubMenu = 1003},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Austria"), AndroidID = "Europe/Vienna"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Azerbaijan"), AndroidID = "Asia/Baku"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bahamas"), AndroidID = "America/Nassau"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bahrain"), AndroidID = "Asia/Bahrain"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bangladesh"), AndroidID = "Asia/Dhaka"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Barbados"), AndroidID = "America/Barbados"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Belarus"), AndroidID = "Europe/Minsk"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Belgium"), AndroidID = "Europe/Brussels"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Belize"), AndroidID = "America/Belize"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Benin"), AndroidID = "Africa/Porto-Novo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bermuda"), AndroidID = "Atlantic/Bermuda"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bhutan"), AndroidID = "Asia/Thimphu"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bolivia"), AndroidID = "America/La_Paz"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_BosniaHerzegovina"), AndroidID = "Europe/Sarajevo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Botswana"), AndroidID = "Africa/Gaborone"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Brazil"), AndroidID = "", SubMenu = 1004},
                new TZone() {Text = (string)Application.Current.FindResource("STR_BritishIndianOceanTerritory"), AndroidID = "Indian/Chagos"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_British"), AndroidID = "America/Tortola"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Brunei"), AndroidID = "Asia/Brunei"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Bulgaria"), AndroidID = "Europe/Sofia"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_BurkinaFaso"), AndroidID = "Africa/Ouagadougou"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Burundi"), AndroidID = "Africa/Bujumbura"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Cambodia"), AndroidID = "Asia/Phnom_Penh"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Cameroon"), AndroidID = "Africa/Douala"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Canada"), AndroidID = "", SubMenu = 1005},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CapeVerde"), AndroidID = "Atlantic/Cape_Verde"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CaribbeanNetherlands"), AndroidID = "America/Kralendijk"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CaymanIslands"), AndroidID = "America/Cayman"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CentralAfricanRepublic"), AndroidID = "Africa/Bangui"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Chad"), AndroidID = "Africa/Ndjamena"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Chile"), AndroidID = "", SubMenu = 1006},
                new TZone() {Text = (string)Application.Current.FindResource("STR_China"), AndroidID = "", SubMenu = 1007},
                new TZone() {Text = (string)Application.Current.FindResource("STR_ChristmasIsland"), AndroidID = "Indian/Christmas"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CocosIslands"), AndroidID = "Indian/Cocos"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Colombia"), AndroidID = "America/Bogota"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Comoros"), AndroidID = "Indian/Comoro"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Congo_Brazzaville"), AndroidID = "Africa/Brazzaville"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Congo_Kinshasa"), AndroidID = "", SubMenu = 1008},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CookIsland"), AndroidID = "Pacific/Rarotonga"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_CostaRica"), AndroidID = "America/Costa_Rica"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Cote"), AndroidID = "Africa/Abidjan"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Croatia"), AndroidID = "Europe/Zagreb"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Cuba"), AndroidID = "America/Havana"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Curacao"), AndroidID = "America/Curacao"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Cyprus"), AndroidID = "", SubMenu = 1009},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Czechia"), AndroidID = "Europe/Prague"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Denmark"), AndroidID = "Europe/Copenhagen"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Djibouti"), AndroidID = "Africa/Djibouti"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Dominica"), AndroidID = "America/Dominica"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_DominicanRepublic"), AndroidID = "America/Santo_Domingo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Ecuador"), AndroidID = "", SubMenu = 1010},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Egypt"), AndroidID = "Africa/Cairo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_ElSalvador"), AndroidID = "America/El_Salvador"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_EquatorialGuinea"), AndroidID = "Africa/Malabo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Eritrea"), AndroidID = "Africa/Asmara"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Estonia"), AndroidID = "Europe/Tallinn"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Ethiopia"), AndroidID = "Africa/Addis_Ababa"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Falkland"), AndroidID = "Atlantic/Stanley"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Faroe"), AndroidID = "Atlantic/Faroe"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Fiji"), AndroidID = "Pacific/Fiji"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Finland"), AndroidID = "Europe/Helsinki"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_French"), AndroidID = "Europe/Paris"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_FrenchGuiana"), AndroidID = "America/Cayenne"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_FrenchPolynesia"), AndroidID = "", SubMenu = 1011},
                new TZone() {Text = (string)Application.Current.FindResource("STR_FrenchSouthern"), AndroidID = "Indian/Kerguelen"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Gabon"), AndroidID = "Africa/Libreville"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Gambia"), AndroidID = "Africa/Banjul"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Georgia"), AndroidID = "Asia/Tbilisi"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Germany"), AndroidID = "Europe/Berlin"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Ghana"), AndroidID = "Africa/Accra"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Gibraltar"), AndroidID = "Europe/Gibraltar"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Greece"), AndroidID = "Europe/Athens"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Greenland"), AndroidID = "", SubMenu = 1012},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Grenada"), AndroidID = "America/Grenada"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guadeloupe"), AndroidID = "America/Guadeloupe"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guam"), AndroidID = "Pacific/Guam"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guatemala"), AndroidID = "America/Guatemala"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guernsey"), AndroidID = "Europe/Guernsey"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guinea"), AndroidID = "Africa/Conakry"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_GuineaBissau"), AndroidID = "Africa/Bissau"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Guyana"), AndroidID = "America/Guyana"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Haiti"), AndroidID = "America/Port-au-Prince"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Honduras"), AndroidID = "America/Tegucigalpa"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_HongKong"), AndroidID = "Asia/Hong_Kong"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Hungary"), AndroidID = "Europe/Budapest"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Iceland"), AndroidID = "Atlantic/Reykjavik"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_India"), AndroidID = "Asia/Kolkata"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Indonesia"), AndroidID = "", SubMenu = 1013},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Iran"), AndroidID = "Asia/Tehran"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Iraq"), AndroidID = "Asia/Baghdad"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Ireland"), AndroidID = "Europe/Dublin"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Isle"), AndroidID = "Europe/Isle_of_Man"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Israel"), AndroidID = "Asia/Jerusalem"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Italy"), AndroidID = "Europe/Rome"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Jamaica"), AndroidID = "America/Jamaica"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Japan"), AndroidID = "Asia/Tokyo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Jersey"), AndroidID = "Europe/Jersey"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Jordan"), AndroidID = "Asia/Amman"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Kazakhstan"), AndroidID = "", SubMenu = 1014},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Kenya"), AndroidID = "Africa/Nairobi"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Kiribati"), AndroidID = "", SubMenu = 1015},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Kuwait"), AndroidID = "Asia/Kuwait"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Kyrgyzstan"), AndroidID = "Asia/Bishkek"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Laos"), AndroidID = "Asia/Vientiane"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Latvia"), AndroidID = "Europe/Riga"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Lebanon"), AndroidID = "Asia/Beirut"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Lesotho"), AndroidID = "Africa/Maseru"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Liberia"), AndroidID = "Africa/Monrovia"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Libya"), AndroidID = "Africa/Tripoli"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Liechtenstein"), AndroidID = "Europe/Vaduz"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Lithuania"), AndroidID = "Europe/Vilnius"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Luxembourg"), AndroidID = "Europe/Luxembourg"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Macau"), AndroidID = "Asia/Macau"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Macedonia"), AndroidID = "Europe/Skopje"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Madagascar"), AndroidID = "Indian/Antananarivo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Malawi"), AndroidID = "Africa/Blantyre"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Malaysia"), AndroidID = "Asia/Kuala_Lumpur"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Maldives"), AndroidID = "Indian/Maldives"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mali"), AndroidID = "Africa/Bamako"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Malta"), AndroidID = "Europe/Malta"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_MarshallIslands"), AndroidID = "Pacific/Majuro"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Martinique"), AndroidID = "America/Martinique"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mauritania"), AndroidID = "Africa/Nouakchott"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mauritius"), AndroidID = "Indian/Mauritius"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mayotte"), AndroidID = "Indian/Mayotte"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mexico"), AndroidID = "", SubMenu = 1016},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Micronesia"), AndroidID = "", SubMenu = 1017},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Moldova"), AndroidID = "Europe/Chisinau"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Monaco"), AndroidID = "Europe/Monaco"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mongolia"), AndroidID = "", SubMenu = 1018},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Montenegro"), AndroidID = "Europe/Podgorica"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Montserrat"), AndroidID = "America/Montserrat"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Morocco"), AndroidID = "Africa/Casablanca"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Mozambique"), AndroidID = "Africa/Maputo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Myanmar"), AndroidID = "Asia/Yangon"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Namibia"), AndroidID = "Africa/Windhoek"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Nauru"), AndroidID = "Pacific/Nauru"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Nepal"), AndroidID = "Asia/Kathmandu"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Netherlands"), AndroidID = "Europe/Amsterdam"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_NewCaledonia"), AndroidID = "Pacific/Noumea"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_NewZealand"), AndroidID = "", SubMenu = 1019},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Nicaragua"), AndroidID = "America/Managua"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Niger"), AndroidID = "Africa/Niamey"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Nigeria"), AndroidID = "Africa/Lagos"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Niue"), AndroidID = "Pacific/Niue"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Norfolk"), AndroidID = "Pacific/Norfolk"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_NorthKorea"), AndroidID = "Asia/Pyongyang"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_NorthernMarianaIslands"), AndroidID = "Pacific/Saipan"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Norway"), AndroidID = "Europe/Oslo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Oman"), AndroidID = "Asia/Muscat"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Pakistan"), AndroidID = "Asia/Karachi"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Palau"), AndroidID = "Pacific/Palau"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Palestine"), AndroidID = "Asia/Hebron"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Panama"), AndroidID = "America/Panama"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Papua"), AndroidID = "", SubMenu = 1020},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Paraguay"), AndroidID = "America/Asuncion"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Peru"), AndroidID = "America/Lima"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Philippines"), AndroidID = "Asia/Manila"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_PitcairnIslands"), AndroidID = "Pacific/Pitcairn"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Poland"), AndroidID = "Europe/Warsaw"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Portugal"), AndroidID = "", SubMenu = 1021},
                new TZone() {Text = (string)Application.Current.FindResource("STR_PuertoRico"), AndroidID = "America/Puerto_Rico"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Qatar"), AndroidID = "Asia/Qatar"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Reunion"), AndroidID = "Indian/Reunion"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Romania"), AndroidID = "Europe/Bucharest"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Russia"), AndroidID = "", SubMenu = 1022},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Rwanda"), AndroidID = "Africa/Kigali"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Samoa"), AndroidID = "Pacific/Apia"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SanMarino"), AndroidID = "Europe/San_Marino"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SaoTome"), AndroidID = "Africa/Sao_Tome"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SaudiArabia"), AndroidID = "Asia/Riyadh"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Senegal"), AndroidID = "Africa/Dakar"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Serbia"), AndroidID = "Europe/Belgrade"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Seychelles"), AndroidID = "Indian/Mahe"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SierraLeone"), AndroidID = "Africa/Freetown"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Singapore"), AndroidID = "Asia/Singapore"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SintMaarten"), AndroidID = "America/Lower_Princes"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Slovakia"), AndroidID = "Europe/Bratislava"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Slovenia"), AndroidID = "Europe/Ljubljana"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SolomonIslands"), AndroidID = "Pacific/Guadalcanal"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Somalia"), AndroidID = "Africa/Mogadishu"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SouthAfrica"), AndroidID = "Africa/Johannesburg"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SouthKorea"), AndroidID = "Asia/Seoul"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SouthSudan"), AndroidID = "Africa/Juba"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Spain"), AndroidID = "", SubMenu = 1023},
                new TZone() {Text = (string)Application.Current.FindResource("STR_SriLanka"), AndroidID = "Asia/Colombo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_St_Barthelemy"), AndroidID = "America/St_Barthelemy"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_St_Helena"), AndroidID = "Atlantic/St_Helena"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_St_Kitts_Nevis"), AndroidID = "America/St_Kitts"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_St_Martin"), AndroidID = "America/Marigot"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_St_Pierre_Miquelon"), AndroidID = "America/Miquelon"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Vincent_Grenadines"), AndroidID = "America/St_Vincent"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Sudan"), AndroidID = "Africa/Khartoum"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Suriname"), AndroidID = "America/Paramaribo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Svalbard_JanMayen"), AndroidID = "Arctic/Longyearbyen"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Swaziland"), AndroidID = "Africa/Mbabane"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Sweden"), AndroidID = "Europe/Stockholm"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Switzerland"), AndroidID = "Europe/Zurich"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Syria"), AndroidID = "Asia/Damascus"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Taiwan"), AndroidID = "Asia/Taipei"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tajikistan"), AndroidID = "Asia/Dushanbe"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tanzania"), AndroidID = "Africa/Dar_es_Salaam"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Thailand"), AndroidID = "Asia/Bangkok"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_TimorLeste"), AndroidID = "Asia/Dili"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Togo"), AndroidID = "Africa/Lome"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tokelau"), AndroidID = "Pacific/Fakaofo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tonga"), AndroidID = "Pacific/Tongatapu"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Trinidad"), AndroidID = "America/Port_of_Spain"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tunisia"), AndroidID = "Africa/Tunis"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Turkey"), AndroidID = "Europe/Istanbul"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Turkmenistan"), AndroidID = "Asia/Ashgabat"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Turks"), AndroidID = "America/Grand_Turk"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Tuvalu"), AndroidID = "Pacific/Funafuti"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_OutlyingIslands"), AndroidID = "", SubMenu = 1024},
                new TZone() {Text = (string)Application.Current.FindResource("STR_VirginIslands"), AndroidID = "America/St_Thomas"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Uganda"), AndroidID = "Africa/Kampala"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Ukraine"), AndroidID = "Europe/Kiev"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_UnitedArabEmirates"), AndroidID = "Asia/Dubai"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_UnitedKingdom"), AndroidID = "Europe/London"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_US"), AndroidID = "", SubMenu = 1025},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Uruguay"), AndroidID = "America/Montevideo"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Uzbekistan"), AndroidID = "Asia/Tashkent"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Vanuatu"), AndroidID = "Pacific/Efate"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_VaticanCity"), AndroidID = "Europe/Vatican"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Venezuela"), AndroidID = "America/Caracas"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Vietnam"), AndroidID = "Asia/Ho_Chi_Minh"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_WallisFutunaIslands"), AndroidID = "Pacific/Wallis"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_WesternSahara"), AndroidID = "Africa/El_Aaiun"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Yemen"), AndroidID = "Asia/Aden"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Zambia"), AndroidID = "Africa/Lusaka"},
                new TZone() {Text = (string)Application.Current.FindResource("STR_Zimbabwe"), AndroidID = "Africa/Harare"},
            };

            // In this and the following sub-arrays, the position of an ID is found by the Check
            // methods' own loops and handed to Timezone_MoveTo. Reordering entries inside a
            // sub-array therefore only changes what the user sees, never which ID gets selected.
            Timezone_Antarctica = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Palmer"), AndroidID =  "Antarctica/Palmer"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Rothera"), AndroidID =  "Antarctica/Rothera"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Troll"), AndroidID =  "Antarctica/Troll"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Syowa"), AndroidID =  "Antarctica/Syowa"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Mawson"), AndroidID =  "Antarctica/Mawson"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Viadivostok"), AndroidID =  "Antarctica/Vostok"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Davis"), AndroidID =  "Antarctica/Davis"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Casey"), AndroidID =  "Antarctica/Casey"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Dumont"), AndroidID =  "Antarctica/DumontDUrville"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_McMurdo"), AndroidID =  "Antarctica/McMurdo"},
            };

            Timezone_Argentina = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_BuenosAires"), AndroidID =  "America/Argentina/Buenos_Aires"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_SanLuis"), AndroidID =  "America/Argentina/San_Luis"},
            };

            // Includes "Antarctica/Macquarie". An ID placed in two sub-arrays would be claimed by
            // whichever Check method runs first in the Choose setter, and here the Antarctica
            // check runs before the Australia one.
            Timezone_Australia = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Perth"), AndroidID =  "Australia/Perth"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Eucla"), AndroidID =  "Australia/Eucla"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Adelaide"), AndroidID =  "Australia/Adelaide"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Darwin"), AndroidID =  "Australia/Darwin"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Brisbane"), AndroidID =  "Australia/Brisbane"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Sydney"), AndroidID =  "Australia/Sydney"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_LordHowe"), AndroidID =  "Australia/Lord_Howe"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Macquarie"), AndroidID =  "Antarctica/Macquarie"},
            };

            Timezone_Brazil = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_RioBranco"), AndroidID =  "America/Rio_Branco"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Cuiaba"), AndroidID =  "America/Cuiaba"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Manaus"), AndroidID =  "America/Manaus"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Bahia"), AndroidID =  "America/Bahia"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_SaoPaulo"), AndroidID =  "America/Sao_Paulo"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Noronha"), AndroidID =  "America/Noronha"},
            };

            Timezone_Canada = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Vancouver"), AndroidID =  "America/Vancouver"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_DawsonCreek"), AndroidID =  "America/Dawson_Creek"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Edmonton"), AndroidID =  "America/Edmonton"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Regina"), AndroidID =  "America/Regina"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Winnipeg"), AndroidID =  "America/Winnipeg"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Atikokan"), AndroidID =  "America/Atikokan"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Toronto"), AndroidID =  "America/Toronto"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Blanc_Sablon"), AndroidID =  "America/Blanc-Sablon"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Halifax"), AndroidID =  "America/Halifax"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_StJohn"), AndroidID =  "America/St_Johns"},
            };

            Timezone_Chile = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Easter"), AndroidID =  "Pacific/Easter"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Santiago"), AndroidID =  "America/Santiago"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_PuntaArenas"), AndroidID =  "America/Punta_Arenas"},
            };

            Timezone_China = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Urumqi"), AndroidID =  "Asia/Urumqi"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Shanghai"), AndroidID =  "Asia/Shanghai"},
            };

            Timezone_Kinshasa = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kinshasa"), AndroidID =  "Africa/Kinshasa"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Lubumbashi"), AndroidID =  "Africa/Lubumbashi"},
            };

            Timezone_Cyprus = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Famagusta"), AndroidID =  "Asia/Famagusta"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Nicosia"), AndroidID =  "Asia/Nicosia"},
            };

            Timezone_Ecuador = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Galapagos"), AndroidID =  "Pacific/Galapagos"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Guayaquil"), AndroidID =  "America/Guayaquil"},
            };

            Timezone_France_Polynessis = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Tahiti"), AndroidID =  "Pacific/Tahiti"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Marquesas"), AndroidID =  "Pacific/Marquesas"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Gambier"), AndroidID =  "Pacific/Gambier"},
            };

            Timezone_Greenland = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Thule"), AndroidID =  "America/Thule"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Nuuk"), AndroidID =  "America/Godthab"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Ittoqqortoormiit"), AndroidID =  "America/Scoresbysund"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Danmarkshavn"), AndroidID =  "America/Danmarkshavn"},
            };

            Timezone_Indonesia = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Jakarta"), AndroidID =  "Asia/Jakarta"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Makassar"), AndroidID =  "Asia/Makassar"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Jayapura"), AndroidID =  "Asia/Jayapura"},
            };

            Timezone_Kazakhstan = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Aqtobe"), AndroidID =  "Asia/Aqtobe"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Oral"), AndroidID =  "Asia/Oral"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Almaty"), AndroidID =  "Asia/Almaty"},
            };

            Timezone_Kiribati = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Tarawa"), AndroidID =  "Pacific/Tarawa"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Enderbury"), AndroidID =  "Pacific/Enderbury"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kiritimati"), AndroidID =  "Pacific/Kiritimati"},
            };

            Timezone_Mexico = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Tijuana"), AndroidID =  "America/Tijuana"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Hermosillo"), AndroidID =  "America/Hermosillo"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Chihuahua"), AndroidID =  "America/Chihuahua"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Ojinaga"), AndroidID =  "America/Ojinaga"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Matamoros"), AndroidID =  "America/Matamoros"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_MexicoCity"), AndroidID =  "America/Mexico_City"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Cancun"), AndroidID =  "America/Cancun"},
            };

            Timezone_Micronesia = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Chuuk"), AndroidID =  "Pacific/Chuuk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kosrae"), AndroidID =  "Pacific/Kosrae"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Pohnpei"), AndroidID =  "Pacific/Pohnpei"},
            };

            Timezone_Mongolia = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Hovd"), AndroidID =  "Asia/Hovd"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Choibalsan"), AndroidID =  "Asia/Choibalsan"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Ulaanbaatar"), AndroidID =  "Asia/Ulaanbaatar"},
            };

            Timezone_New_Zealand = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Auckland"), AndroidID =  "Pacific/Auckland"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Chatham"), AndroidID =  "Pacific/Chatham"},
            };

            Timezone_Papua = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_PortMoresby"), AndroidID =  "Pacific/Port_Moresby"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Bougainville"), AndroidID =  "Pacific/Bougainville"},
            };

            Timezone_Portugal = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Azores"), AndroidID =  "Atlantic/Azores"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Lisbon"), AndroidID =  "Europe/Lisbon"},
            };

            // Russian entries with both "Europe/" and "Asia/" IDs; CheckRussia finds any of them
            // by exact string, and position 7 ("Asia/Omsk") becomes the list_timezone index.
            Timezone_Russia = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kaliningrad"), AndroidID =  "Europe/Kaliningrad"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kirov"), AndroidID =  "Europe/Kirov"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Moscow"), AndroidID =  "Europe/Moscow"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Samara"), AndroidID =  "Europe/Samara"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Saratov"), AndroidID =  "Europe/Saratov"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Volgograd"), AndroidID =  "Europe/Volgograd"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Yekaterinburg"), AndroidID =  "Asia/Yekaterinburg"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Omsk"), AndroidID =  "Asia/Omsk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Barnaul"), AndroidID =  "Asia/Barnaul"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Krasnoyarsk"), AndroidID =  "Asia/Krasnoyarsk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Novosibirsk"), AndroidID =  "Asia/Novosibirsk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Irkutsk"), AndroidID =  "Asia/Irkutsk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Chita"), AndroidID =  "Asia/Chita"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Vladivostok"), AndroidID =  "Asia/Vladivostok"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Magadan"), AndroidID =  "Asia/Magadan"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Sakhalin"), AndroidID =  "Asia/Sakhalin"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Srednekolymsk"), AndroidID =  "Asia/Srednekolymsk"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Anadyr"), AndroidID =  "Asia/Anadyr"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Kamchatka"), AndroidID =  "Asia/Kamchatka"},
            };

            Timezone_Spain = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Canary"), AndroidID =  "Atlantic/Canary"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Madrid"), AndroidID =  "Europe/Madrid"},
            };

            Timezone_Outlying = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Midway"), AndroidID =  "Pacific/Midway"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Wake"), AndroidID =  "Pacific/Wake"},
            };

            Timezone_US = new TZone[]
            {
                new TZone(){Text = (string)Application.Current.FindResource("STR_Honolulu"), AndroidID =  "Pacific/Honolulu"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Adak"), AndroidID =  "America/Adak"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Anchorage"), AndroidID =  "America/Anchorage"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_LosAngeles"), AndroidID =  "America/Los_Angeles"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Phoenix"), AndroidID =  "America/Phoenix"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Denver"), AndroidID =  "America/Denver"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_Chicago"), AndroidID =  "America/Chicago"},
                new TZone(){Text = (string)Application.Current.FindResource("STR_NewYork"), AndroidID =  "America/New_York"},
            };

            // Creates list_region, list_timezone, txt_filter and btn_save. The named-control
            // fields are only usable after this call, which is why binding and filtering follow
            // it.
            InitializeComponent();

            // The array is bound directly, so list_region.Items is a view over TimezoneChoice2 and
            // SelectedIndex values refer to that view's order.
            this.list_region.ItemsSource = TimezoneChoice2;

            // Attaches UserFilter to the default collection view of the bound array.
            // txtFilter_TextChanged later refreshes this same view object, which is what makes
            // typing re-run the filter.
            System.Windows.Data.CollectionViewSource.GetDefaultView(list_region.ItemsSource).Filter = UserFilter;

        }
        
        /// <summary>
        /// Keeps every country row while the filter box is empty. Otherwise it keeps a row only
        /// when its displayed Text contains the typed text, compared ordinally and ignoring case.
        /// For example, typing "an" keeps rows whose Text contains "an", "An" or "AN". Only
        /// list_region is filtered; sub-lists in list_timezone always show all their zones.
        /// </summary>
        private bool UserFilter(object item)
        {
            // IsNullOrEmpty also covers a null Text, so a blank or cleared box never hides
            // anything.
            if (string.IsNullOrEmpty(txt_filter.Text))
                return true;
            else
                return (((item as TZone).Text.IndexOf(txt_filter.Text, StringComparison.OrdinalIgnoreCase) >= 0));
        }
   


        /// <summary>
        /// Reads or presets the chosen zone ID. Reading returns null, an empty string or a real ID.
        /// Writing selects the matching rows in both lists, or does nothing when the ID is unknown.
        /// </summary>
        public string Choose
        {
            // The ID comes from list_region for single-zone countries and from list_timezone for
            // countries with sub-lists.
            get
            {
                // With no country selected (for example before any click, or after the filter
                // dropped the selected row), the getter skips to returning null.
                if (list_region.SelectedItem is TZone selectZone)
                {
                    // An empty AndroidID marks a country whose real IDs live in a sub-array.
                    if (string.IsNullOrEmpty(selectZone.AndroidID))
                    {

                        // Only a TZone selection in the second list counts. When the user picked
                        // Australia and then Perth, this returns "Australia/Perth".
                        if (list_timezone.SelectedItem is TZone selectItem)
                        {
                            return selectItem.AndroidID;
                        }
                    }
                    // For a single-zone country this is its own ID, e.g. "Asia/Tokyo". For a
                    // multi-zone country with nothing picked in list_timezone, it is the parent's
                    // empty string, so callers can tell "nothing selected" (null) from "country
                    // picked but zone missing" ("").
                    return selectZone.AndroidID;
                }

                return null;
            }
            // First looks for the ID among the single-zone countries, then tries each sub-array in
            // SubMenu order and stops at the first hit. An ID found nowhere, including null or "",
            // leaves both lists as they are and raises no error.
            set
            {
                // Tracks the position of the current row in TimezoneChoice2, which is also its
                // index in the unfiltered list_region.
                int count = 0;
                bool isRegion = false;
                foreach (TZone zone in TimezoneChoice2)
                {
                    // Parent rows are counted but never compared. The count stays equal to the row
                    // position, and an empty or null value can never select a parent row by
                    // matching its empty AndroidID.
                    if (string.IsNullOrEmpty(zone.AndroidID))
                    {
                        count++;
                        continue;
                    }

                    // string.Compare with two arguments is culture-sensitive and case-sensitive; 0
                    // means equal. "Asia/Tokyo" stops the loop with count 109, while "asia/tokyo"
                    // matches nothing here or in the Check methods.
                    if (string.Compare(value, zone.AndroidID) == 0)
                    {
                        isRegion = true;
                        break;
                    }
                    // Reached only for non-matching single-zone rows; together with the parent
                    // branch it advances count once per row.
                    count++;
                }

                // When no row matched, count equals the array length, so it must not be used;
                // isRegion is what separates the two cases.
                if (isRegion)
                {
                    // A single-zone match only needs the country list. Its selection change hides
                    // list_timezone and enables Save through List_region_SelectionChanged.
                    Region_MoveTo(count);
                    return;
                }

                // Each Check method both tests and selects, returning true only after moving the
                // lists. The !isRegion guards therefore stop at the first sub-array that contains
                // the ID and skip the rest.
                isRegion = CheckAntarctica(value);
                if (!isRegion)
                {
                    // Runs only when the Antarctica list did not contain the value.
                    isRegion = CheckArgentina(value);
                }

                if (!isRegion)
                {
                    // "Antarctica/Macquarie" is found here, after the Antarctica check has already
                    // returned false for it.
                    isRegion = CheckAustralia(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckBrazil(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckCanada(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckChile(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckChina(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckKinshasa(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckCyprus(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckEcuador(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckFrancePolynessis(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckGreenland(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckIndonesia(value);
                }

                if (!isRegion)
                {
                    // The method name is spelled CheckKazahstan; it searches Timezone_Kazakhstan.
                    isRegion = CheckKazahstan(value);
                }

                if (!isRegion)
                {
                    // The method name is spelled CheckKirbati; it searches Timezone_Kiribati.
                    isRegion = CheckKirbati(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckMexico(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckMicronesia(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckMongolia(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckNewZealand(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckPapua(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckPortugal(value);
                }

                if (!isRegion)
                {
                    // Russia's nineteen entries make this the longest single scan in the chain.
                    isRegion = CheckRussia(value);
                }

                if (!isRegion)
                {
                    // The method name is spelled CheckSpaina; it searches Timezone_Spain.
                    isRegion = CheckSpaina(value);
                }

                if (!isRegion)
                {
                    isRegion = CheckOutlying(value);
                }

                if(!isRegion)
                {
                    // Last attempt. If it also returns false, the value is absent from every
                    // array, and isRegion is simply discarded with no selection change.
                    isRegion = CheckUS(value);
                }
            }
        }

        /// <summary>
        /// Selects a country row by index and scrolls it into view. Setting SelectedIndex raises
        /// List_region_SelectionChanged, which for a multi-zone country loads its sub-array into
        /// list_timezone. That is why every Check method calls this before Timezone_MoveTo. The
        /// index counts rows of list_region.Items, the filtered view, so the fixed indices line up
        /// with TimezoneChoice2 only while the filter box is empty.
        /// </summary>
        void Region_MoveTo(int index)
        {
            list_region.SelectedIndex = index;

            // This guard only protects against an empty list; index itself must still fall within
            // list_region.Items.
            if (list_region.Items.Count > 0)
            {
                // Scrolls to the same row that was just selected so a preset value is visible
                // without the user hunting for it.
                list_region.ScrollIntoView(list_region.Items[index]);
            }
        }

        /// <summary>
        /// Selects a zone in the sub-list that Region_MoveTo just loaded. This raises
        /// List_timezone_SelectionChanged, which enables Save. It also makes the list visible
        /// itself rather than depending only on the region handler to have done so.
        /// </summary>
        void Timezone_MoveTo(int index)
        {
            list_timezone.SelectedIndex = index;

            list_timezone.Visibility = Visibility.Visible;

            // As in Region_MoveTo, the check covers only an empty list, not an index beyond it.
            if (list_timezone.Items.Count > 0)
            {
                list_timezone.ScrollIntoView(list_timezone.Items[index]);
            }
        }

        /// <summary>
        /// Scans Timezone_Antarctica for an exact match. On a hit it selects the parent row and
        /// then the zone, and returns true. For example, "Antarctica/Casey" is found at index 7,
        /// giving Region_MoveTo(8) then Timezone_MoveTo(7). On no hit it returns false and touches
        /// nothing.
        /// </summary>
        bool CheckAntarctica(string target)
        {
            // Counts loop passes so it equals the matching entry's position in the sub-array.
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Antarctica)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 8 is the Antarctica row in TimezoneChoice2. Selecting it first makes
                    // list_timezone show this array, so the following index refers to the right
                    // list.
                    Region_MoveTo(8);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Same pattern for Argentina. "America/Argentina/San_Luis" sits at index 1, so the result
        /// is Region_MoveTo(10) then Timezone_MoveTo(1).
        /// </summary>
        bool CheckArgentina(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Argentina)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 10 is the Argentina row; its SubMenu 1002 is what loads Timezone_Argentina
                    // when the row is selected.
                    Region_MoveTo(10);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }
        /// <summary>
        /// Australia search. "Australia/Sydney" is at index 5, giving Region_MoveTo(13) then
        /// Timezone_MoveTo(5). "Antarctica/Macquarie" resolves here to index 7.
        /// </summary>
        bool CheckAustralia(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Australia)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 13 is the Australia row with SubMenu 1003.
                    Region_MoveTo(13);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }
        /// <summary>
        /// Brazil search. "America/Sao_Paulo" is at index 4, so the Brazil row 29 is selected, then
        /// zone 4.
        /// </summary>
        bool CheckBrazil(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Brazil)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 29 is the Brazil row. The entry just before it (index 28) is a single-zone
                    // country, so an off-by-one here would select that country and hide
                    // list_timezone.
                    Region_MoveTo(29);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Canada search. "America/Toronto" is at index 6, giving Region_MoveTo(38) then
        /// Timezone_MoveTo(6); "America/St_Johns" is the last entry, at index 9.
        /// </summary>
        bool CheckCanada(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Canada)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 38 is the Canada row with SubMenu 1005.
                    Region_MoveTo(38);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Chile search. "Pacific/Easter" is index 0 and "America/Punta_Arenas" index 2, each
        /// paired with row 44.
        /// </summary>
        bool CheckChile(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Chile)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 44 is the Chile row. China follows at 45, so these two constants differ by
                    // exactly one and shift together if a row is inserted before Chile.
                    Region_MoveTo(44);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// China search. "Asia/Shanghai" is index 1, giving Region_MoveTo(45) then
        /// Timezone_MoveTo(1).
        /// </summary>
        bool CheckChina(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_China)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 45 is the row with SubMenu 1007.
                    Region_MoveTo(45);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Searches Timezone_Kinshasa. "Africa/Lubumbashi" is index 1, selected under row 51.
        /// </summary>
        bool CheckKinshasa(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Kinshasa)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 51 is the STR_Congo_Kinshasa row. The STR_Congo_Brazzaville row before it is
                    // a single-zone entry found by the first loop of the setter instead.
                    Region_MoveTo(51);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Cyprus search. "Asia/Nicosia" is index 1, paired with row 58.
        /// </summary>
        bool CheckCyprus(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Cyprus)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 58 is the Cyprus row with SubMenu 1009.
                    Region_MoveTo(58);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Ecuador search. "Pacific/Galapagos" is index 0 and "America/Guayaquil" index 1, both
        /// under row 64.
        /// </summary>
        bool CheckEcuador(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Ecuador)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 64 is the Ecuador row with SubMenu 1010.
                    Region_MoveTo(64);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Searches Timezone_France_Polynessis. "Pacific/Marquesas" is index 1, giving
        /// Region_MoveTo(77) then Timezone_MoveTo(1).
        /// </summary>
        bool CheckFrancePolynessis(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_France_Polynessis)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 77 is the STR_FrenchPolynesia row. The STR_French row at 75 is a separate
                    // single-zone entry with its own ID.
                    Region_MoveTo(77);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Greenland search. "America/Godthab" is index 1 even though its display key is STR_Nuuk;
        /// matching uses only AndroidID, never Text.
        /// </summary>
        bool CheckGreenland(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Greenland)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 86 is the Greenland row with SubMenu 1012.
                    Region_MoveTo(86);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Indonesia search. "Asia/Jayapura" is index 2, paired with row 101.
        /// </summary>
        bool CheckIndonesia(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Indonesia)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 101 is the Indonesia row with SubMenu 1013.
                    Region_MoveTo(101);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Kazakhstan search. "Asia/Almaty" is index 2, giving Region_MoveTo(112) then
        /// Timezone_MoveTo(2).
        /// </summary>
        bool CheckKazahstan(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Kazakhstan)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 112 is the Kazakhstan row; Kiribati follows two rows later at 114, with a
                    // single-zone country between them.
                    Region_MoveTo(112);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Kiribati search. "Pacific/Kiritimati" is index 2, selected under row 114.
        /// </summary>
        bool CheckKirbati(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Kiribati)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 114 is the Kiribati row with SubMenu 1015.
                    Region_MoveTo(114);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Mexico search. "America/Mexico_City" is index 5, giving Region_MoveTo(139) then
        /// Timezone_MoveTo(5).
        /// </summary>
        bool CheckMexico(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Mexico)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 139 is the Mexico row, directly followed by Micronesia at 140.
                    Region_MoveTo(139);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Micronesia search. "Pacific/Kosrae" is index 1, paired with row 140.
        /// </summary>
        bool CheckMicronesia(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Micronesia)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 140 is the Micronesia row with SubMenu 1017.
                    Region_MoveTo(140);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Mongolia search. "Asia/Ulaanbaatar" is index 2, selected under row 143.
        /// </summary>
        bool CheckMongolia(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Mongolia)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 143 is the Mongolia row; two single-zone rows sit between it and Micronesia.
                    Region_MoveTo(143);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// New Zealand search. "Pacific/Chatham" is index 1, giving Region_MoveTo(154) then
        /// Timezone_MoveTo(1).
        /// </summary>
        bool CheckNewZealand(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_New_Zealand)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 154 is the row with SubMenu 1019.
                    Region_MoveTo(154);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Searches Timezone_Papua. "Pacific/Bougainville" is index 1, paired with row 168.
        /// </summary>
        bool CheckPapua(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Papua)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 168 is the STR_Papua row with SubMenu 1020.
                    Region_MoveTo(168);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Portugal search. "Atlantic/Azores" is index 0 and "Europe/Lisbon" index 1, both under
        /// row 174.
        /// </summary>
        bool CheckPortugal(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Portugal)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 174 is the Portugal row with SubMenu 1021.
                    Region_MoveTo(174);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Russia search. "Asia/Omsk" is index 7 and "Asia/Kamchatka" index 18, each paired with
        /// row 179. A miss costs a pass over all nineteen entries before the chain moves on.
        /// </summary>
        bool CheckRussia(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Russia)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 179 is the Russia row with SubMenu 1022.
                    Region_MoveTo(179);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Spain search. "Atlantic/Canary" is index 0, giving Region_MoveTo(198) then
        /// Timezone_MoveTo(0).
        /// </summary>
        bool CheckSpaina(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Spain)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 198 is the Spain row with SubMenu 1023.
                    Region_MoveTo(198);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Searches Timezone_Outlying. "Pacific/Wake" is index 1, paired with row 227.
        /// </summary>
        bool CheckOutlying(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_Outlying)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 227 is the STR_OutlyingIslands row. The single-zone STR_VirginIslands row
                    // follows it, not the US row.
                    Region_MoveTo(227);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// US search, the final step of the setter's chain. "America/Chicago" is index 6, giving
        /// Region_MoveTo(233) then Timezone_MoveTo(6).
        /// </summary>
        bool CheckUS(string target)
        {
            int index = 0;
            bool isTimezone = false;
            foreach (TZone zone in Timezone_US)
            {
                if (string.Compare(target, zone.AndroidID) == 0)
                {
                    isTimezone = true;
                    // 233 is the STR_US row with SubMenu 1025.
                    Region_MoveTo(233);
                    Timezone_MoveTo(index);
                    break;
                }
                index++;
            }


            return isTimezone;
        }

        /// <summary>
        /// Runs on every edit of the filter box. It discards any sub-list and disables Save, so a
        /// new search always starts with no zone chosen, then re-filters the country list.
        /// </summary>
        private void txtFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Hiding alone would leave a stale sub-list that reappears later. Clearing ItemsSource
            // empties it, so the getter cannot read a zone from it.
            list_timezone.Visibility = Visibility.Hidden;

            list_timezone.ItemsSource = null;
            // Save stays disabled until a country or zone row is selected again, which raises one
            // of the selection handlers.
            btn_save.IsEnabled = false;

            // The view does not re-run its Filter when txt_filter changes. Refresh makes
            // UserFilter evaluate every row against the new text.
            System.Windows.Data.CollectionViewSource.GetDefaultView(list_region.ItemsSource).Refresh();
        }

        /// <summary>
        /// Ends the dialog as accepted. Setting DialogResult is only allowed on a window opened
        /// with ShowDialog and throws InvalidOperationException otherwise. Close follows it.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Reacts to a country pick. A multi-zone country gets its sub-array shown in list_timezone
        /// with Save disabled until a zone is picked. A single-zone country hides the sub-list and
        /// enables Save at once.
        /// </summary>
        private void List_region_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView)
            {
                ListView view = sender as ListView;

                // A cleared selection, as happens when the filter removes the selected row, ends
                // the handler without changing list_timezone or Save.
                if (!(view.SelectedItem is TZone zone))
                    return;

                // An empty AndroidID marks a parent row; its SubMenu code decides which array to
                // show.
                if (string.IsNullOrEmpty(zone.AndroidID))
                {
                    // Show Region
                    list_timezone.Visibility = Visibility.Visible;

                    // Each code from 1001 to 1025 maps to one array. The mapping must agree with
                    // the SubMenu values in TimezoneChoice2 and with the row indices in the Check
                    // methods, or a preset and a manual pick would show different lists.
                    switch (zone.SubMenu)
                    {
                        // Row 8's code.
                        case 1001:
                            list_timezone.ItemsSource = Timezone_Antarctica;
                            break;
                        // Row 10's code.
                        case 1002:
                            list_timezone.ItemsSource = Timezone_Argentina;
                            break;
                        // Row 13's code.
                        case 1003:
                            list_timezone.ItemsSource = Timezone_Australia;
                            break;
                        // Row 29's code.
                        case 1004:
                            list_timezone.ItemsSource = Timezone_Brazil;
                            break;
                        // Row 38's code.
                        case 1005:
                            list_timezone.ItemsSource = Timezone_Canada;
                            break;
                        // Row 44's code.
                        case 1006:
                            list_timezone.ItemsSource = Timezone_Chile;
                            break;
                        // Row 45's code.
                        case 1007:
                            list_timezone.ItemsSource = Timezone_China;
                            break;
                        // Row 51's code, loading the array CheckKinshasa searches.
                        case 1008:
                            list_timezone.ItemsSource = Timezone_Kinshasa;
                            break;
                        case 1009:
                            list_timezone.ItemsSource = Timezone_Cyprus;
                            break;
                        case 1010:
                            list_timezone.ItemsSource = Timezone_Ecuador;
                            break;
                        // Row 77's code, loading the array CheckFrancePolynessis searches.
                        case 1011:
                            list_timezone.ItemsSource = Timezone_France_Polynessis;
                            break;
                        case 1012:
                            list_timezone.ItemsSource = Timezone_Greenland;
                            break;
                        case 1013:
                            list_timezone.ItemsSource = Timezone_Indonesia;
                            break;
                        case 1014:
                            list_timezone.ItemsSource = Timezone_Kazakhstan;
                            break;
                        case 1015:
                            list_timezone.ItemsSource = Timezone_Kiribati;
                            break;
                        case 1016:
                            list_timezone.ItemsSource = Timezone_Mexico;
                            break;
                        case 1017:
                            list_timezone.ItemsSource = Timezone_Micronesia;
                            break;
                        case 1018:
                            list_timezone.ItemsSource = Timezone_Mongolia;
                            break;
                        case 1019:
                            list_timezone.ItemsSource = Timezone_New_Zealand;
                            break;
                        case 1020:
                            list_timezone.ItemsSource = Timezone_Papua;
                            break;
                        case 1021:
                            list_timezone.ItemsSource = Timezone_Portugal;
                            break;
                        // Row 179's code, the nineteen-entry list.
                        case 1022:
                            list_timezone.ItemsSource = Timezone_Russia;
                            break;
                        case 1023:
                            list_timezone.ItemsSource = Timezone_Spain;
                            break;
                        // Row 227's code.
                        case 1024:
                            list_timezone.ItemsSource = Timezone_Outlying;
                            break;
                        // Row 233's code, the highest code in use.
                        case 1025:
                            list_timezone.ItemsSource = Timezone_US;
                            break;

                        // A parent row whose code has no case shows an empty, visible list, and
                        // Save stays disabled because nothing can be picked.
                        default:
                            list_timezone.ItemsSource = null;
                            break;
                    }
                    // Scrolls back to the first zone so a scroll position left over from a
                    // previously shown sub-array does not carry over. The Count check avoids
                    // indexing an empty list, including the default case.
                    if (list_timezone.Items.Count > 0)
                    {
                        list_timezone.ScrollIntoView(list_timezone.Items[0]);
                    }
                    // Because this runs after the ItemsSource assignment, Save ends up disabled
                    // even if that assignment raised a selection change on list_timezone that
                    // enabled it.
                    btn_save.IsEnabled = false;
                    return;
                }

                // For a single-zone country the sub-list is only hidden, and its ItemsSource is
                // left in place. The getter ignores list_timezone unless the selected country has
                // an empty AndroidID.
                list_timezone.Visibility = Visibility.Hidden;

                // The chosen country already carries a full ID, so the dialog can be accepted
                // straight away.
                btn_save.IsEnabled = true;
            }



        }

        /// <summary>
        /// Enables Save on any selection change in the zone list. This covers both a user's click
        /// and Timezone_MoveTo during a preset, and it is the only place that enables Save for
        /// multi-zone countries.
        /// </summary>
        private void List_timezone_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The sender check only confirms the event came from a ListView; the actual selection
            // is not inspected.
            if (sender is ListView)
            {
                btn_save.IsEnabled = true;
            }
        }
    }
}
