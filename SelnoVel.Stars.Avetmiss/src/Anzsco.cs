/*
 * Defines one int-backed enum that pairs six-digit occupation codes with display labels held in
 * DescriptionAttribute from System.ComponentModel. The digits are positional: the first digit
 * picks the major group, each later digit narrows it, and trailing zeros mark a group rather than
 * a single occupation. A member's parent is therefore found by arithmetic on its value, not by any
 * stored link. Members are declared parent first and in ascending order, and three negative
 * members at the end stand outside that hierarchy. The enum has no behaviour: stored and compared
 * values are plain integers, and the human-readable text lives only in the attributes.
 */
using System.ComponentModel;

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// No base type is given, so the underlying type is int; the largest value, 899999, and the
    /// smallest, -99, both fit easily. Every member has an explicit value, so reordering, inserting
    /// or deleting members never renumbers another one, and a persisted number keeps naming the
    /// same occupation. Casting any int to Anzsco succeeds even when no member has that value, so
    /// numbers read from outside should be checked, for example with Enum.IsDefined, before being
    /// treated as a known code. Enum.ToString and Enum.Parse use member names, not the Description
    /// text, so renaming a member changes any value stored by name.
    /// </summary>
    public enum Anzsco
    {
        #region "Major Group 1 - Managers"

        /// <summary>
        /// Major-group level: the value is an exact multiple of 100000, so value % 100000 == 0. Any
        /// member's major group comes from integer division, e.g. 149913 / 100000 = 1, then 1 *
        /// 100000 = 100000, which is this member. This label is mixed case, while the major groups
        /// from 200000 to 800000 carry all-capital labels, so text shown straight from the
        /// attributes differs in case between major groups.
        /// </summary>
        [Description("Managers")]
        Managers = 100000,
        /// <summary>
        /// Sub-major level: the value ends in four zeros but not five, so 110000 % 10000 == 0 and
        /// 110000 % 100000 != 0. Its label is the same as that of the minor group 111000 below it.
        /// Member names must be unique in C#, so the two carry SubMajor and Minor suffixes. A
        /// reverse lookup from label to member would match both, so it has to choose by value or
        /// level rather than by text alone.
        /// </summary>
        [Description("Chief Executives, General Managers and Legislators")]
        ChiefExecutivesGeneralManagersandLegislatorsSubMajor = 110000,

        /// <summary>
        /// Minor level: the value ends in 000 but not 0000. An occupation's minor group comes from
        /// code / 1000 * 1000; for example, 111312 / 1000 = 111, and 111 * 1000 = 111000, which is
        /// this member. Its first digit gives major group 1, and its second digit gives sub-major
        /// 1, so it nests under 110000 and 100000.
        /// </summary>
        [Description("Chief Executives, General Managers and Legislators")]
        ChiefExecutivesGeneralManagersandLegislatorsMinor = 111000,
        /// <summary>
        /// Unit level: the value ends in 00 but not 000. An occupation's unit comes from code / 100
        /// * 100; for example, 111111 / 100 = 1111, and 1111 * 100 = 111100. Each unit is followed
        /// directly by its occupations, so scanning down from a unit until the next value ending in
        /// 00 yields all of that unit's children.
        /// </summary>
        [Description("Chief Executives and Managing Directors")]
        ChiefExecutivesandManagingDirectors = 111100,
        /// <summary>
        /// Occupation level: value % 100 is not zero, here 11. This unit has one occupation, whose
        /// label is the singular form of the unit's label. Many units in the enum have this
        /// one-child shape, so a unit and its single occupation often carry nearly the same text
        /// and differ only by number.
        /// </summary>
        [Description("Chief Executive or Managing Director")]
        ChiefExecutiveorManagingDirector = 111111,
        /// <summary>
        /// A second unit under minor group 111000: 111200 / 1000 * 1000 = 111000, and the
        /// third-from-last digit, 2, numbers it within that minor group. It has two occupation
        /// children, 111211 and 111212.
        /// </summary>
        [Description("General Managers")]
        GeneralManagers = 111200,
        [Description("Corporate General Manager")]
        CorporateGeneralManager = 111211,
        /// <summary>
        /// The last two digits count occupations within a unit, starting at 11 in this unit. So
        /// 111212 is the second child of 111200, and its unit comes out as 111212 / 100 * 100 =
        /// 111200.
        /// </summary>
        [Description("Defence Force Senior Officer")]
        DefenceForceSeniorOfficer = 111212,
        /// <summary>
        /// The third unit of minor group 111000. Its children run 111311, 111312 and then 111399,
        /// with no members between 12 and 99.
        /// </summary>
        [Description("Legislators")]
        Legislators = 111300,
        [Description("Local Government Legislator")]
        LocalGovernmentLegislator = 111311,
        [Description("Member of Parliament")]
        MemberofParliament = 111312,
        /// <summary>
        /// A value ending in 99 holds the "nec" catch-all of a unit. It sits after the numbered
        /// occupations and, since 99 is not 00, it is still an occupation under the trailing-digit
        /// rule. Its unit is 111399 / 100 * 100 = 111300, the Legislators unit, so grouping by unit
        /// keeps it with its siblings.
        /// </summary>
        [Description("Legislators nec")]
        Legislatorsnec = 111399,

        /// <summary>
        /// The second sub-major under major group 1: (120000 / 10000) % 10 = 2 gives the sub-major
        /// digit, and 120000 / 100000 = 1 gives the major. As with 110000, the minor group that
        /// follows repeats the label, which is why the SubMajor and Minor suffix pair appears
        /// again.
        /// </summary>
        [Description("Farmers and Farm Managers")]
        FarmersandFarmManagersSubMajor = 120000,

        /// <summary>
        /// The minor group paired with 120000. It has the same label but a different level: 121000
        /// % 10000 != 0, while 121000 % 1000 == 0. Its units run from 121100 to 121400.
        /// </summary>
        [Description("Farmers and Farm Managers")]
        FarmersandFarmManagersMinor = 121000,
        [Description("Aquaculture Farmers")]
        AquacultureFarmers = 121100,
        [Description("Aquaculture Farmer")]
        AquacultureFarmer = 121111,
        /// <summary>
        /// The Crop Farmers unit has the most children in this sub-major. They run from 121211 to
        /// 121218, then 121221, then the catch-all 121299.
        /// </summary>
        [Description("Crop Farmers")]
        CropFarmers = 121200,
        [Description("Cotton Grower")]
        CottonGrower = 121211,
        [Description("Flower Grower")]
        FlowerGrower = 121212,
        [Description("Fruit or Nut Grower")]
        FruitorNutGrower = 121213,
        [Description("Grain, Oilseed or Pasture Grower")]
        GrainOilseedorPastureGrower = 121214,
        [Description("Grape Grower")]
        GrapeGrower = 121215,
        [Description("Mixed Crop Farmer")]
        MixedCropFarmer = 121216,
        [Description("Sugar Cane Grower")]
        SugarCaneGrower = 121217,
        [Description("Turf Grower")]
        TurfGrower = 121218,
        /// <summary>
        /// The numbering jumps from 121218 to 121221, so 121219 and 121220 are not members. A loop
        /// that counts through integers and casts to Anzsco would produce those undefined values.
        /// Enum.GetValues returns only declared members, so it is the way to enumerate the real
        /// codes.
        /// </summary>
        [Description("Vegetable Grower")]
        VegetableGrower = 121221,
        [Description("Crop Farmers nec")]
        CropFarmersnec = 121299,
        /// <summary>
        /// A unit whose children make the same jump as the crop unit: 121318 is followed by 121321,
        /// and 121399 closes the unit. Its code, 121300, divides to minor group 121000.
        /// </summary>
        [Description("Livestock Farmers")]
        LivestockFarmers = 121300,
        [Description("Apiarist")]
        Apiarist = 121311,
        [Description("Beef Cattle Farmer")]
        BeefCattleFarmer = 121312,
        [Description("Dairy Cattle Farmer")]
        DairyCattleFarmer = 121313,
        [Description("Deer Farmer")]
        DeerFarmer = 121314,
        [Description("Goat Farmer")]
        GoatFarmer = 121315,
        [Description("Horse Breeder")]
        HorseBreeder = 121316,
        [Description("Mixed Livestock Farmer")]
        MixedLivestockFarmer = 121317,
        [Description("Pig Farmer")]
        PigFarmer = 121318,
        /// <summary>
        /// A member that comes after the skip from 121318, with no 121319 or 121320 between them.
        /// Its unit is still 121321 / 100 * 100 = 121300.
        /// </summary>
        [Description("Poultry Farmer")]
        PoultryFarmer = 121321,
        [Description("Sheep Farmer")]
        SheepFarmer = 121322,
        [Description("Livestock Farmers nec")]
        LivestockFarmersnec = 121399,
        /// <summary>
        /// The last unit of minor group 121000, with a single occupation, 121411. Its fourth digit,
        /// 4, numbers it within the minor group.
        /// </summary>
        [Description("Mixed Crop and Livestock Farmers")]
        MixedCropandLivestockFarmers = 121400,
        [Description("Mixed Crop and Livestock Farmer")]
        MixedCropandLivestockFarmer = 121411,

        /// <summary>
        /// A sub-major whose label differs from the labels of its minor groups, so its member name
        /// needs no suffix. Suffixes appear only where a child repeats its parent's text. Its minor
        /// groups are 131000 through 135000, plus 139000.
        /// </summary>
        [Description("Specialist Managers")]
        SpecialistManagers = 130000,

        /// <summary>
        /// A minor group with the same label as its single unit 131100. The pair is told apart by
        /// the Minor and Unit suffixes and by the digit rule: 131000 % 1000 == 0, while 131100 %
        /// 1000 == 100.
        /// </summary>
        [Description("Advertising, Public Relations and Sales Managers")]
        AdvertisingPublicRelationsandSalesManagersMinor = 131000,
        [Description("Advertising, Public Relations and Sales Managers")]
        AdvertisingPublicRelationsandSalesManagersUnit = 131100,
        /// <summary>
        /// The first child of unit 131100 is 131112, and no member has the value 131111. Code must
        /// not assume that a unit's first occupation ends in 11; the real children are the declared
        /// members whose code / 100 * 100 equals the unit.
        /// </summary>
        [Description("Sales and Marketing Manager")]
        SalesandMarketingManager = 131112,
        [Description("Advertising Manager")]
        AdvertisingManager = 131113,
        [Description("Public Relations Manager")]
        PublicRelationsManager = 131114,
        /// <summary>
        /// A minor group declared straight after the last occupation of 131100. Its place in the
        /// list comes from ascending order, not from a blank line. Here 132000 / 1000 = 132 gives
        /// major 1, sub-major 3 and minor 2.
        /// </summary>
        [Description("Business Administration Managers")]
        BusinessAdministrationManagers = 132000,

        /// <summary>
        /// Units 132100 to 132500 each hold one occupation ending in 11. For example, 132211 / 100
        /// * 100 = 132200 for the Finance Managers unit.
        /// </summary>
        [Description("Corporate Services Managers")]
        CorporateServicesManagers = 132100,
        [Description("Corporate Services Manager")]
        CorporateServicesManager = 132111,
        [Description("Finance Managers")]
        FinanceManagers = 132200,
        [Description("Finance Manager")]
        FinanceManager = 132211,
        [Description("Human Resource Managers")]
        HumanResourceManagers = 132300,
        [Description("Human Resource Manager")]
        HumanResourceManager = 132311,
        [Description("Policy and Planning Managers")]
        PolicyandPlanningManagers = 132400,
        [Description("Policy and Planning Manager")]
        PolicyandPlanningManager = 132411,
        [Description("Research and Development Managers")]
        ResearchandDevelopmentManagers = 132500,
        [Description("Research and Development Manager")]
        ResearchandDevelopmentManager = 132511,
        /// <summary>
        /// The third minor group under sub-major 130000, so its third digit is 3. It holds units
        /// 133100 through 133600, and most of them have one or two occupations.
        /// </summary>
        [Description("Construction, Distribution and Production Managers")]
        ConstructionDistributionandProductionManagers = 133000,

        [Description("Construction Managers")]
        ConstructionManagers = 133100,
        [Description("Construction Project Manager")]
        ConstructionProjectManager = 133111,
        [Description("Project Builder")]
        ProjectBuilder = 133112,
        [Description("Engineering Managers")]
        EngineeringManagers = 133200,
        [Description("Engineering Manager")]
        EngineeringManager = 133211,
        [Description("Importers, Exporters and Wholesalers")]
        ImportersExportersandWholesalers = 133300,
        [Description("Importer or Exporter")]
        ImporterorExporter = 133311,
        [Description("Wholesaler")]
        Wholesaler = 133312,
        [Description("Manufacturers")]
        Manufacturers = 133400,
        [Description("Manufacturer")]
        Manufacturer = 133411,
        [Description("Production Managers")]
        ProductionManagers = 133500,
        /// <summary>
        /// The label's parenthesised qualifier is dropped from the member name because parentheses
        /// cannot appear in a C# identifier. The label text is what carries the full wording, and
        /// it is the same for the three Production Manager members 133511 to 133513.
        /// </summary>
        [Description("Production Manager (Forestry)")]
        ProductionManagerForestry = 133511,
        [Description("Production Manager (Manufacturing)")]
        ProductionManagerManufacturing = 133512,
        [Description("Production Manager (Mining)")]
        ProductionManagerMining = 133513,
        [Description("Supply and Distribution Managers")]
        SupplyandDistributionManagers = 133600,
        [Description("Supply and Distribution Manager")]
        SupplyandDistributionManager = 133611,

        /// <summary>
        /// The fourth minor group of sub-major 130000. Its units 134100 to 134400 include two nec
        /// members, 134299 and 134499, each closing its own unit.
        /// </summary>
        [Description("Education, Health and Welfare Services Managers")]
        EducationHealthandWelfareServicesManagers = 134000,

        [Description("Child Care Centre Managers")]
        ChildCareCentreManagers = 134100,
        [Description("Child Care Centre Manager")]
        ChildCareCentreManager = 134111,
        [Description("Health and Welfare Services Managers")]
        HealthandWelfareServicesManagers = 134200,
        [Description("Medical Administrator")]
        MedicalAdministrator = 134211,
        [Description("Nursing Clinical Director")]
        NursingClinicalDirector = 134212,
        [Description("Primary Health Organisation Manager")]
        PrimaryHealthOrganisationManager = 134213,
        [Description("Welfare Centre Manager")]
        WelfareCentreManager = 134214,
        [Description("Health and Welfare Services Managers nec")]
        HealthandWelfareServicesManagersnec = 134299,
        [Description("School Principals")]
        SchoolPrincipals = 134300,
        [Description("School Principal")]
        SchoolPrincipal = 134311,
        [Description("Other Education Managers")]
        OtherEducationManagers = 134400,
        [Description("Faculty Head")]
        FacultyHead = 134411,
        [Description("Regional Education Manager")]
        RegionalEducationManager = 134412,
        [Description("Education Managers nec")]
        EducationManagersnec = 134499,

        /// <summary>
        /// Another Minor and Unit pair that shares one label: 135000 and 135100. The occupations
        /// 135111, 135112 and 135199 divide down to the unit 135100, not to the minor group.
        /// </summary>
        [Description("ICT Managers")]
        IctManagersMinor = 135000,
        [Description("ICT Managers")]
        IctManagersUnit = 135100,
        [Description("Chief Information Officer")]
        ChiefInformationOfficer = 135111,
        [Description("ICT Project Manager")]
        IctProjectManager = 135112,
        [Description("ICT Managers nec")]
        IctManagersnec = 135199,
        /// <summary>
        /// In this sub-major the minor digit runs 1 to 5 and then jumps to 9, so no member has a
        /// value from 136000 to 138999. This miscellaneous group, 139000, is the last minor group
        /// under 130000.
        /// </summary>
        [Description("Miscellaneous Specialist Managers")]
        MiscellaneousSpecialistManagers = 139000,

        [Description("Commissioned Officers (Management)")]
        CommissionedOfficersManagement = 139100,
        [Description("Commissioned Defence Force Officer")]
        CommissionedDefenceForceOfficer = 139111,
        [Description("Commissioned Fire Officer")]
        CommissionedFireOfficer = 139112,
        [Description("Commissioned Police Officer")]
        CommissionedPoliceOfficer = 139113,
        [Description("Senior Non-commissioned Defence Force Members")]
        SeniorNoncommissionedDefenceForceMembers = 139200,
        [Description("Senior Non-commissioned Defence Force Member")]
        SeniorNoncommissionedDefenceForceMember = 139211,
        /// <summary>
        /// The unit digit 9 here holds the "other" unit of minor group 139000, after units 139100
        /// and 139200. Its catch-all, 139999, is the highest value in sub-major 130000.
        /// </summary>
        [Description("Other Specialist Managers")]
        OtherSpecialistManagers = 139900,
        [Description("Arts Administrator or Manager")]
        ArtsAdministratororManager = 139911,
        [Description("Environmental Manager")]
        EnvironmentalManager = 139912,
        [Description("Laboratory Manager")]
        LaboratoryManager = 139913,
        [Description("Quality Assurance Manager")]
        QualityAssuranceManager = 139914,
        [Description("Sports Administrator")]
        SportsAdministrator = 139915,
        /// <summary>
        /// 139999 / 100 * 100 = 139900, so this nec member belongs to the Other Specialist Managers
        /// unit just above it.
        /// </summary>
        [Description("Specialist Managers nec")]
        SpecialistManagersnec = 139999,
        /// <summary>
        /// The fourth sub-major of major group 1: 140000 / 10000 = 14. Its minor groups are 141000,
        /// 142000 and 149000.
        /// </summary>
        [Description("Hospitality, Retail and Service Managers")]
        HospitalityRetailandServiceManagers = 140000,

        [Description("Accommodation and Hospitality Managers")]
        AccommodationandHospitalityManagers = 141000,

        [Description("Cafe and Restaurant Managers")]
        CafeandRestaurantManagers = 141100,
        [Description("Cafe or Restaurant Manager")]
        CafeorRestaurantManager = 141111,
        [Description("Caravan Park and Camping Ground Managers")]
        CaravanParkandCampingGroundManagers = 141200,
        [Description("Caravan Park and Camping Ground Manager")]
        CaravanParkandCampingGroundManager = 141211,
        [Description("Hotel and Motel Managers")]
        HotelandMotelManagers = 141300,
        [Description("Hotel or Motel Manager")]
        HotelorMotelManager = 141311,
        [Description("Licensed Club Managers")]
        LicensedClubManagers = 141400,
        [Description("Licensed Club Manager")]
        LicensedClubManager = 141411,
        [Description("Other Accommodation and Hospitality Managers")]
        OtherAccommodationandHospitalityManagers = 141900,
        [Description("Bed and Breakfast Operator")]
        BedandBreakfastOperator = 141911,
        [Description("Retirement Village Manager")]
        RetirementVillageManager = 141912,
        [Description("Accommodation and Hospitality Managers nec")]
        AccommodationandHospitalityManagersnec = 141999,

        /// <summary>
        /// A Minor and Unit pair with one label, followed by six occupations from 142111 to 142116.
        /// None of these occupations has a nec member.
        /// </summary>
        [Description("Retail Managers")]
        RetailManagersMinor = 142000,
        [Description("Retail Managers")]
        RetailManagersUnit = 142100,
        [Description("Retail Manager (General)")]
        RetailManagerGeneral = 142111,
        [Description("Antique Dealer")]
        AntiqueDealer = 142112,
        [Description("Betting Agency Manager")]
        BettingAgencyManager = 142113,
        [Description("Hair or Beauty Salon Manager")]
        HairorBeautySalonManager = 142114,
        [Description("Post Office Manager")]
        PostOfficeManager = 142115,
        [Description("Travel Agency Manager")]
        TravelAgencyManager = 142116,
        /// <summary>
        /// The minor digit jumps from 2 to 9, matching the pattern in 130000. Units 149100 to
        /// 149400 and 149900 follow.
        /// </summary>
        [Description("Miscellaneous Hospitality, Retail and Service Managers")]
        MiscellaneousHospitalityRetailandServiceManagers = 149000,

        [Description("Amusement, Fitness and Sports Centre Managers")]
        AmusementFitnessandSportsCentreManagers = 149100,
        [Description("Amusement Centre Manager")]
        AmusementCentreManager = 149111,
        [Description("Fitness Centre Manager")]
        FitnessCentreManager = 149112,
        [Description("Sports Centre Manager")]
        SportsCentreManager = 149113,
        [Description("Call or Contact Centre and Customer Service Managers")]
        CallorContactCentreandCustomerServiceManagers = 149200,
        [Description("Call or Contact Centre Manager")]
        CallorContactCentreManager = 149211,
        [Description("Customer Service Manager")]
        CustomerServiceManager = 149212,
        [Description("Conference and Event Organisers")]
        ConferenceandEventOrganisers = 149300,
        [Description("Conference and Event Organiser")]
        ConferenceandEventOrganiser = 149311,
        [Description("Transport Services Managers")]
        TransportServicesManagers = 149400,
        [Description("Fleet Manager")]
        FleetManager = 149411,
        [Description("Railway Station Manager")]
        RailwayStationManager = 149412,
        [Description("Transport Company Manager")]
        TransportCompanyManager = 149413,
        [Description("Other Hospitality, Retail and Service Managers")]
        OtherHospitalityRetailandServiceManagers = 149900,
        [Description("Boarding Kennel or Cattery Operator")]
        BoardingKennelorCatteryOperator = 149911,
        [Description("Cinema or Theatre Manager")]
        CinemaorTheatreManager = 149912,
        [Description("Facilities Manager")]
        FacilitiesManager = 149913,
        [Description("Financial Institution Branch Manager")]
        FinancialInstitutionBranchManager = 149914,
        [Description("Equipment Hire Manager")]
        EquipmentHireManager = 149915,
        /// <summary>
        /// The highest value in major group 1. Any code from 100000 to 199999 divides to major 1,
        /// but only the declared values in that range are members.
        /// </summary>
        [Description("Hospitality, Retail and Service Managers nec")]
        HospitalityRetailandServiceManagersnec = 149999,

        #endregion

        #region "Major Group 2 - Professionals"

        /// <summary>
        /// Major group 2, the first of the all-capital labels. 200000 / 100000 = 2, and every
        /// member from here down to 272613 divides to 2.
        /// </summary>
        [Description("PROFESSIONALS")]
        Professionals = 200000,

        /// <summary>
        /// 210000 % 100000 != 0 and 210000 % 10000 == 0, so this is a sub-major group. Its minor
        /// groups are 211000 and 212000.
        /// </summary>
        [Description("Arts and Media Professionals")]
        ArtsandMediaProfessionals = 210000,

        [Description("Arts Professionals")]
        ArtsProfessionals = 211000,

        /// <summary>
        /// A unit with three numbered occupations and a nec member, 211199. 211113 / 100 * 100 =
        /// 211100.
        /// </summary>
        [Description("Actors, Dancers and Other Entertainers")]
        ActorsDancersandOtherEntertainers = 211100,
        [Description("Actor")]
        Actor = 211111,
        [Description("Dancer or Choreographer")]
        DancerorChoreographer = 211112,
        [Description("Entertainer or Variety Artist")]
        EntertainerorVarietyArtist = 211113,
        [Description("Actors, Dancers and Other Entertainers nec")]
        ActorsDancersandOtherEntertainersnec = 211199,
        [Description("Music Professionals")]
        MusicProfessionals = 211200,
        [Description("Composer")]
        Composer = 211211,
        [Description("Music Director")]
        MusicDirector = 211212,
        [Description("Musician (Instrumental)")]
        MusicianInstrumental = 211213,
        [Description("Singer")]
        Singer = 211214,
        [Description("Music Professionals nec")]
        MusicProfessionalsnec = 211299,
        [Description("Photographers")]
        Photographers = 211300,
        [Description("Photographer")]
        Photographer = 211311,
        [Description("Visual Arts and Crafts Professionals")]
        VisualArtsandCraftsProfessionals = 211400,
        [Description("Painter (Visual Arts)")]
        PainterVisualArts = 211411,
        [Description("Potter or Ceramic Artist")]
        PotterorCeramicArtist = 211412,
        [Description("Sculptor")]
        Sculptor = 211413,
        [Description("Visual Arts and Crafts Professionals nec")]
        VisualArtsandCraftsProfessionalsnec = 211499,

        [Description("Media Professionals")]
        MediaProfessionals = 212000,

        /// <summary>
        /// The first unit of minor group 212000. Its label joins three kinds of role, while its
        /// occupation labels 212111 to 212114 each name one of them.
        /// </summary>
        [Description("Artistic Directors, and Media Producers and Presenters")]
        ArtisticDirectorsandMediaProducersandPresenters = 212100,
        [Description("Artistic Director")]
        ArtisticDirector = 212111,
        [Description("Media Producer (excluding Video)")]
        MediaProducerexcludingVideo = 212112,
        [Description("Radio Presenter")]
        RadioPresenter = 212113,
        [Description("Television Presenter")]
        TelevisionPresenter = 212114,
        [Description("Authors, and Book and Script Editors")]
        AuthorsandBookandScriptEditors = 212200,
        [Description("Author")]
        Author = 212211,
        [Description("Book or Script Editor")]
        BookorScriptEditor = 212212,
        /// <summary>
        /// The largest unit of this minor group, with eight numbered occupations from 212311 to
        /// 212318 plus 212399. Their values run consecutively, with no skipped digits before the
        /// catch-all.
        /// </summary>
        [Description("Film, Television, Radio and Stage Directors")]
        FilmTelevisionRadioandStageDirectors = 212300,
        [Description("Art Director (Film, Television or Stage)")]
        ArtDirectorFilmTelevisionorStage = 212311,
        [Description("Director (Film, Television, Radio or Stage)")]
        DirectorFilmTelevisionRadioorStage = 212312,
        [Description("Director of Photography")]
        DirectorofPhotography = 212313,
        [Description("Film and Video Editor")]
        FilmandVideoEditor = 212314,
        [Description("Program Director (Television or Radio)")]
        ProgramDirectorTelevisionorRadio = 212315,
        [Description("Stage Manager")]
        StageManager = 212316,
        [Description("Technical Director")]
        TechnicalDirector = 212317,
        [Description("Video Producer")]
        VideoProducer = 212318,
        [Description("Film, Television, Radio and Stage Directors nec")]
        FilmTelevisionRadioandStageDirectorsnec = 212399,
        [Description("Journalists and Other Writers")]
        JournalistsandOtherWriters = 212400,
        [Description("Copywriter")]
        Copywriter = 212411,
        [Description("Newspaper or Periodical Editor")]
        NewspaperorPeriodicalEditor = 212412,
        [Description("Print Journalist")]
        PrintJournalist = 212413,
        [Description("Radio Journalist")]
        RadioJournalist = 212414,
        [Description("Technical Writer")]
        TechnicalWriter = 212415,
        [Description("Television Journalist")]
        TelevisionJournalist = 212416,
        [Description("Journalists and Other Writers nec")]
        JournalistsandOtherWritersnec = 212499,

        /// <summary>
        /// The second sub-major of major 2. Its five minor groups run from 221000 to 225000 in a
        /// row, with no minor digit 9.
        /// </summary>
        [Description("Business, Human Resource and Marketing Professionals")]
        BusinessHumanResourceandMarketingProfessionals = 220000,

        [Description("Accountants, Auditors and Company Secretaries")]
        AccountantsAuditorsandCompanySecretaries = 221000,

        [Description("Accountants")]
        Accountants = 221100,
        [Description("Accountant (General)")]
        AccountantGeneral = 221111,
        [Description("Management Accountant")]
        ManagementAccountant = 221112,
        [Description("Taxation Accountant")]
        TaxationAccountant = 221113,
        [Description("Auditors, Company Secretaries and Corporate Treasurers")]
        AuditorsCompanySecretariesandCorporateTreasurers = 221200,
        [Description("Company Secretary")]
        CompanySecretary = 221211,
        [Description("Corporate Treasurer")]
        CorporateTreasurer = 221212,
        [Description("External Auditor")]
        ExternalAuditor = 221213,
        [Description("Internal Auditor")]
        InternalAuditor = 221214,
        /// <summary>
        /// A minor group declared without a blank line before it, straight after 221214. Its level
        /// comes from its digits, 222000 % 1000 == 0, and not from the layout.
        /// </summary>
        [Description("Financial Brokers and Dealers, and Investment Advisers")]
        FinancialBrokersandDealersandInvestmentAdvisers = 222000,

        [Description("Financial Brokers")]
        FinancialBrokers = 222100,
        [Description("Commodities Trader")]
        CommoditiesTrader = 222111,
        [Description("Finance Broker")]
        FinanceBroker = 222112,
        [Description("Insurance Broker")]
        InsuranceBroker = 222113,
        [Description("Financial Brokers nec")]
        FinancialBrokersnec = 222199,
        [Description("Financial Dealers")]
        FinancialDealers = 222200,
        [Description("Financial Market Dealer")]
        FinancialMarketDealer = 222211,
        [Description("Futures Trader")]
        FuturesTrader = 222212,
        [Description("Stockbroking Dealer")]
        StockbrokingDealer = 222213,
        [Description("Financial Dealers nec")]
        FinancialDealersnec = 222299,
        [Description("Financial Investment Advisers and Managers")]
        FinancialInvestmentAdvisersandManagers = 222300,
        [Description("Financial Investment Adviser")]
        FinancialInvestmentAdviser = 222311,
        [Description("Financial Investment Manager")]
        FinancialInvestmentManager = 222312,
        /// <summary>
        /// 223000 / 1000 = 223, so this is minor group 3 of sub-major 220000. Its units 223100 to
        /// 223300 hold three, one and one occupations.
        /// </summary>
        [Description("Human Resource and Training Professionals")]
        HumanResourceandTrainingProfessionals = 223000,

        [Description("Human Resource Professionals")]
        HumanResourceProfessionals = 223100,
        [Description("Human Resource Adviser")]
        HumanResourceAdviser = 223111,
        [Description("Recruitment Consultant")]
        RecruitmentConsultant = 223112,
        [Description("Workplace Relations Adviser")]
        WorkplaceRelationsAdviser = 223113,
        [Description("ICT Trainers")]
        IctTrainers = 223200,
        [Description("ICT Trainer")]
        IctTrainer = 223211,
        [Description("Training and Development Professionals")]
        TrainingandDevelopmentProfessionals = 223300,
        [Description("Training and Development Professional")]
        TrainingandDevelopmentProfessional = 223311,
        /// <summary>
        /// A minor group with units numbered 224100 to 224700 and then 224900, so no member has a
        /// value from 224800 to 224899.
        /// </summary>
        [Description("Information and Organisation Professionals")]
        InformationandOrganisationProfessionals = 224000,

        [Description("Actuaries, Mathematicians and Statisticians")]
        ActuariesMathematiciansandStatisticians = 224100,
        [Description("Actuary")]
        Actuary = 224111,
        [Description("Mathematician")]
        Mathematician = 224112,
        [Description("Statistician")]
        Statistician = 224113,
        [Description("Archivists, Curators and Records Managers")]
        ArchivistsCuratorsandRecordsManagers = 224200,
        [Description("Archivist")]
        Archivist = 224211,
        [Description("Gallery or Museum Curator")]
        GalleryorMuseumCurator = 224212,
        [Description("Health Information Manager")]
        HealthInformationManager = 224213,
        [Description("Records Manager")]
        RecordsManager = 224214,
        [Description("Economists")]
        Economists = 224300,
        [Description("Economist")]
        Economist = 224311,
        [Description("Intelligence and Policy Analysts")]
        IntelligenceandPolicyAnalysts = 224400,
        [Description("Intelligence Officer")]
        IntelligenceOfficer = 224411,
        [Description("Policy Analyst")]
        PolicyAnalyst = 224412,
        [Description("Land Economists and Valuers")]
        LandEconomistsandValuers = 224500,
        [Description("Land Economist")]
        LandEconomist = 224511,
        [Description("Valuer")]
        Valuer = 224512,
        [Description("Librarians")]
        Librarians = 224600,
        [Description("Librarian")]
        Librarian = 224611,
        [Description("Management and Organisation Analysts")]
        ManagementandOrganisationAnalysts = 224700,
        [Description("Management Consultant")]
        ManagementConsultant = 224711,
        [Description("Organisation and Methods Analyst")]
        OrganisationandMethodsAnalyst = 224712,
        [Description("Other Information and Organisation Professionals")]
        OtherInformationandOrganisationProfessionals = 224900,
        [Description("Electorate Officer")]
        ElectorateOfficer = 224911,
        [Description("Liaison Officer")]
        LiaisonOfficer = 224912,
        [Description("Migration Agent")]
        MigrationAgent = 224913,
        [Description("Patents Examiner")]
        PatentsExaminer = 224914,
        [Description("Information and Organisation Professionals nec")]
        InformationandOrganisationProfessionalsnec = 224999,

        /// <summary>
        /// The last minor group of sub-major 220000. Its units run from 225100 to 225400, and only
        /// 225400 ends in a nec member, 225499.
        /// </summary>
        [Description("Sales, Marketing and Public Relations Professionals")]
        SalesMarketingandPublicRelationsProfessionals = 225000,

        [Description("Advertising and Marketing Professionals")]
        AdvertisingandMarketingProfessionals = 225100,
        [Description("Advertising Specialist")]
        AdvertisingSpecialist = 225111,
        [Description("Market Research Analyst")]
        MarketResearchAnalyst = 225112,
        [Description("Marketing Specialist")]
        MarketingSpecialist = 225113,
        [Description("ICT Sales Professionals")]
        IctSalesProfessionals = 225200,
        [Description("ICT Account Manager")]
        IctAccountManager = 225211,
        [Description("ICT Business Development Manager")]
        IctBusinessDevelopmentManager = 225212,
        [Description("ICT Sales Representative")]
        IctSalesRepresentative = 225213,
        [Description("Public Relations Professionals")]
        PublicRelationsProfessionals = 225300,
        [Description("Public Relations Professional")]
        PublicRelationsProfessional = 225311,
        [Description("Technical Sales Representatives")]
        TechnicalSalesRepresentatives = 225400,
        [Description("Sales Representative (Industrial Products)")]
        SalesRepresentativeIndustrialProducts = 225411,
        [Description("Sales Representative (Medical and Pharmaceutical Products)")]
        SalesRepresentativeMedicalandPharmaceuticalProducts = 225412,
        [Description("Technical Sales Representatives nec")]
        TechnicalSalesRepresentativesnec = 225499,

        /// <summary>
        /// The third sub-major of major 2. Its minor groups 231000 to 234000 are numbered
        /// consecutively.
        /// </summary>
        [Description("Design, Engineering, Science and Transport Professionals")]
        DesignEngineeringScienceandTransportProfessionals = 230000,

        [Description("Air and Marine Transport Professionals")]
        AirandMarineTransportProfessionals = 231000,

        [Description("Air Transport Professionals")]
        AirTransportProfessionals = 231100,
        [Description("Aeroplane Pilot")]
        AeroplanePilot = 231111,
        [Description("Air Traffic Controller")]
        AirTrafficController = 231112,
        [Description("Flying Instructor")]
        FlyingInstructor = 231113,
        [Description("Helicopter Pilot")]
        HelicopterPilot = 231114,
        [Description("Air Transport Professionals nec")]
        AirTransportProfessionalsnec = 231199,
        [Description("Marine Transport Professionals")]
        MarineTransportProfessionals = 231200,
        [Description("Master Fisher")]
        MasterFisher = 231211,
        [Description("Ship's Engineer")]
        ShipsEngineer = 231212,
        [Description("Ship's Master")]
        ShipsMaster = 231213,
        [Description("Ship's Officer")]
        ShipsOfficer = 231214,
        [Description("Ship's Surveyor")]
        ShipsSurveyor = 231215,
        [Description("Marine Transport Professionals nec")]
        MarineTransportProfessionalsnec = 231299,

        [Description("Architects, Designers, Planners and Surveyors")]
        ArchitectsDesignersPlannersandSurveyors = 232000,

        [Description("Architects and Landscape Architects")]
        ArchitectsandLandscapeArchitects = 232100,
        [Description("Architect")]
        Architect = 232111,
        [Description("Landscape Architect")]
        LandscapeArchitect = 232112,
        /// <summary>
        /// The first declared child of this unit is 232212, and no member has 232211. The unit's
        /// membership is still found by code / 100 * 100 == 232200 for 232212, 232213 and 232214.
        /// </summary>
        [Description("Surveyors and Spatial Scientists")]
        SurveyorsandSpatialScientists = 232200,
        [Description("Surveyor")]
        Surveyor = 232212,
        [Description("Cartographer")]
        Cartographer = 232213,
        [Description("Other Spatial Scientist")]
        OtherSpatialScientist = 232214,
        [Description("Fashion, Industrial and Jewellery Designers")]
        FashionIndustrialandJewelleryDesigners = 232300,
        [Description("Fashion Designer")]
        FashionDesigner = 232311,
        [Description("Industrial Designer")]
        IndustrialDesigner = 232312,
        [Description("Jewellery Designer")]
        JewelleryDesigner = 232313,
        [Description("Graphic and Web Designers, and Illustrators")]
        GraphicandWebDesignersandIllustrators = 232400,
        [Description("Graphic Designer")]
        GraphicDesigner = 232411,
        [Description("Illustrator")]
        Illustrator = 232412,
        [Description("Multimedia Designer")]
        MultimediaDesigner = 232413,
        [Description("Web Designer")]
        WebDesigner = 232414,
        [Description("Interior Designers")]
        InteriorDesigners = 232500,
        [Description("Interior Designer")]
        InteriorDesigner = 232511,
        [Description("Urban and Regional Planners")]
        UrbanandRegionalPlanners = 232600,
        [Description("Urban and Regional Planner")]
        UrbanandRegionalPlanner = 232611,

        /// <summary>
        /// Minor group 233000. Its units run 233100 to 233600 and then jump to 233900, the "other"
        /// unit.
        /// </summary>
        [Description("Engineering Professionals")]
        EngineeringProfessionals = 233000,

        [Description("Chemical and Materials Engineers")]
        ChemicalandMaterialsEngineers = 233100,
        [Description("Chemical Engineer")]
        ChemicalEngineer = 233111,
        [Description("Materials Engineer")]
        MaterialsEngineer = 233112,
        [Description("Civil Engineering Professionals")]
        CivilEngineeringProfessionals = 233200,
        [Description("Civil Engineer")]
        CivilEngineer = 233211,
        [Description("Geotechnical Engineer")]
        GeotechnicalEngineer = 233212,
        [Description("Quantity Surveyor")]
        QuantitySurveyor = 233213,
        [Description("Structural Engineer")]
        StructuralEngineer = 233214,
        [Description("Transport Engineer")]
        TransportEngineer = 233215,
        [Description("Electrical Engineers")]
        ElectricalEngineers = 233300,
        [Description("Electrical Engineer")]
        ElectricalEngineer = 233311,
        [Description("Electronics Engineers")]
        ElectronicsEngineers = 233400,
        [Description("Electronics Engineer")]
        ElectronicsEngineer = 233411,
        [Description("Industrial, Mechanical and Production Engineers")]
        IndustrialMechanicalandProductionEngineers = 233500,
        [Description("Industrial Engineer")]
        IndustrialEngineer = 233511,
        [Description("Mechanical Engineer")]
        MechanicalEngineer = 233512,
        [Description("Production or Plant Engineer")]
        ProductionorPlantEngineer = 233513,
        [Description("Mining Engineers")]
        MiningEngineers = 233600,
        [Description("Mining Engineer (excluding Petroleum)")]
        MiningEngineerexcludingPetroleum = 233611,
        [Description("Petroleum Engineer")]
        PetroleumEngineer = 233612,
        [Description("Other Engineering Professionals")]
        OtherEngineeringProfessionals = 233900,
        [Description("Aeronautical Engineer")]
        AeronauticalEngineer = 233911,
        [Description("Agricultural Engineer")]
        AgriculturalEngineer = 233912,
        [Description("Biomedical Engineer")]
        BiomedicalEngineer = 233913,
        [Description("Engineering Technologist")]
        EngineeringTechnologist = 233914,
        [Description("Environmental Engineer")]
        EnvironmentalEngineer = 233915,
        [Description("Naval Architect")]
        NavalArchitect = 233916,
        /// <summary>
        /// 233999 / 100 * 100 = 233900, so this catch-all sits in the Other Engineering
        /// Professionals unit and not directly under minor group 233000.
        /// </summary>
        [Description("Engineering Professionals nec")]
        EngineeringProfessionalsnec = 233999,

        /// <summary>
        /// The last minor group of sub-major 230000. Its units run 234100 to 234700 and then
        /// 234900.
        /// </summary>
        [Description("Natural and Physical Science Professionals")]
        NaturalandPhysicalScienceProfessionals = 234000,

        [Description("Agricultural and Forestry Scientists")]
        AgriculturalandForestryScientists = 234100,
        [Description("Agricultural Consultant")]
        AgriculturalConsultant = 234111,
        [Description("Agricultural Scientist")]
        AgriculturalScientist = 234112,
        [Description("Forester")]
        Forester = 234113,
        [Description("Chemists, and Food and Wine Scientists")]
        ChemistsandFoodandWineScientists = 234200,
        [Description("Chemist")]
        Chemist = 234211,
        [Description("Food Technologist")]
        FoodTechnologist = 234212,
        [Description("Wine Maker")]
        WineMaker = 234213,
        [Description("Environmental Scientists")]
        EnvironmentalScientists = 234300,
        [Description("Conservation Officer")]
        ConservationOfficer = 234311,
        [Description("Environmental Consultant")]
        EnvironmentalConsultant = 234312,
        [Description("Environmental Research Scientist")]
        EnvironmentalResearchScientist = 234313,
        [Description("Park Ranger")]
        ParkRanger = 234314,
        [Description("Environmental Scientists nec")]
        EnvironmentalScientistsnec = 234399,
        [Description("Geologists and Geophysicists")]
        GeologistsandGeophysicists = 234400,
        [Description("Geologist")]
        Geologist = 234411,
        [Description("Geophysicist")]
        Geophysicist = 234412,
        /// <summary>
        /// The Life Scientists unit holds eight numbered occupations, 234511 to 234518, which stop
        /// before 19, then the nec member 234599.
        /// </summary>
        [Description("Life Scientists")]
        LifeScientists = 234500,
        [Description("Life Scientist (General)")]
        LifeScientistGeneral = 234511,
        [Description("Anatomist or Physiologist")]
        AnatomistorPhysiologist = 234512,
        [Description("Biochemist")]
        Biochemist = 234513,
        [Description("Biotechnologist")]
        Biotechnologist = 234514,
        [Description("Botanist")]
        Botanist = 234515,
        [Description("Marine Biologist")]
        MarineBiologist = 234516,
        [Description("Microbiologist")]
        Microbiologist = 234517,
        [Description("Zoologist")]
        Zoologist = 234518,
        [Description("Life Scientists nec")]
        LifeScientistsnec = 234599,
        [Description("Medical Laboratory Scientists")]
        MedicalLaboratoryScientists = 234600,
        [Description("Medical Laboratory Scientist")]
        MedicalLaboratoryScientist = 234611,
        [Description("Veterinarians")]
        Veterinarians = 234700,
        [Description("Veterinarian")]
        Veterinarian = 234711,
        [Description("Other Natural and Physical Science Professionals")]
        OtherNaturalandPhysicalScienceProfessionals = 234900,
        [Description("Conservator")]
        Conservator = 234911,
        [Description("Metallurgist")]
        Metallurgist = 234912,
        [Description("Meteorologist")]
        Meteorologist = 234913,
        [Description("Physicist")]
        Physicist = 234914,
        [Description("Natural and Physical Science Professionals nec")]
        NaturalandPhysicalScienceProfessionalsnec = 234999,

        /// <summary>
        /// Sub-major 240000. Its minor digits are 1, 2 and 9, so no member has a value from 243000
        /// to 248999.
        /// </summary>
        [Description("Education Professionals")]
        EducationProfessionals = 240000,

        [Description("School Teachers")]
        SchoolTeachers = 241000,

        [Description("Early Childhood (Pre-primary School) Teachers")]
        EarlyChildhoodPreprimarySchoolTeachers = 241100,
        [Description("Early Childhood (Pre-primary School) Teacher")]
        EarlyChildhoodPreprimarySchoolTeacher = 241111,
        [Description("Kaiako Kohanga Reo (M�ori Language Nest Teacher)")]
        KaiakoKohangaReoMoriLanguageNestTeacher = 241112,
        [Description("Primary School Teachers")]
        PrimarySchoolTeachers = 241200,
        [Description("Kaiako Kura Kaupapa M�ori (M�ori-medium Primary School Teacher)")]
        KaiakoKuraKaupapaMoriMorimediumPrimarySchoolTeacher = 241211,
        [Description("Pouako Kura Kaupapa M�ori (M�ori-medium Primary School Senior Teacher)")]
        PouakoKuraKaupapaMoriMorimediumPrimarySchoolSeniorTeacher = 241212,
        [Description("Primary School Teacher")]
        PrimarySchoolTeacher = 241213,
        [Description("Middle School Teachers")]
        MiddleSchoolTeachers = 241300,
        [Description("Middle School Teacher")]
        MiddleSchoolTeacher = 241311,
        [Description("Secondary School Teachers")]
        SecondarySchoolTeachers = 241400,
        [Description("Secondary School Teacher")]
        SecondarySchoolTeacher = 241411,
        [Description("Special Education Teachers")]
        SpecialEducationTeachers = 241500,
        [Description("Special Needs Teacher")]
        SpecialNeedsTeacher = 241511,
        [Description("Teacher of the Hearing Impaired")]
        TeacheroftheHearingImpaired = 241512,
        [Description("Teacher of the Sight Impaired")]
        TeacheroftheSightImpaired = 241513,
        [Description("Special Education Teachers nec")]
        SpecialEducationTeachersnec = 241599,

        /// <summary>
        /// A minor group with two units, each closing at a singular-label occupation: 242111,
        /// 242112 and 242211.
        /// </summary>
        [Description("Tertiary Education Teachers")]
        TertiaryEducationTeachers = 242000,

        [Description("University Lecturers and Tutors")]
        UniversityLecturersandTutors = 242100,
        [Description("University Lecturer")]
        UniversityLecturer = 242111,
        [Description("University Tutor")]
        UniversityTutor = 242112,
        [Description("Vocational Education Teachers")]
        VocationalEducationTeachers = 242200,
        [Description("Vocational Education Teacher")]
        VocationalEducationTeacher = 242211,

        /// <summary>
        /// A minor group numbered 9, following the pattern used for miscellaneous groups elsewhere
        /// in the enum. Its units are 249100, 249200 and 249300.
        /// </summary>
        [Description("Miscellaneous Education Professionals")]
        MiscellaneousEducationProfessionals = 249000,

        [Description("Education Advisers and Reviewers")]
        EducationAdvisersandReviewers = 249100,
        [Description("Education Adviser")]
        EducationAdviser = 249111,
        [Description("Education Reviewer")]
        EducationReviewer = 249112,
        [Description("Private Tutors and Teachers")]
        PrivateTutorsandTeachers = 249200,
        [Description("Art Teacher (Private Tuition)")]
        ArtTeacherPrivateTuition = 249211,
        [Description("Dance Teacher (Private Tuition)")]
        DanceTeacherPrivateTuition = 249212,
        [Description("Drama Teacher (Private Tuition)")]
        DramaTeacherPrivateTuition = 249213,
        [Description("Music Teacher (Private Tuition)")]
        MusicTeacherPrivateTuition = 249214,
        [Description("Private Tutors and Teachers nec")]
        PrivateTutorsandTeachersnec = 249299,
        [Description("Teachers of English to Speakers of Other Languages")]
        TeachersofEnglishtoSpeakersofOtherLanguages = 249300,
        [Description("Teacher of English to Speakers of Other Languages")]
        TeacherofEnglishtoSpeakersofOtherLanguages = 249311,

        /// <summary>
        /// Sub-major 250000. Its four minor groups, 251000 to 254000, hold more members than any
        /// other sub-major in major group 2.
        /// </summary>
        [Description("Health Professionals")]
        HealthProfessionals = 250000,

        [Description("Health Diagnostic and Promotion Professionals")]
        HealthDiagnosticandPromotionProfessionals = 251000,

        [Description("Dietitians")]
        Dietitians = 251100,
        [Description("Dietitian")]
        Dietitian = 251111,
        [Description("Medical Imaging Professionals")]
        MedicalImagingProfessionals = 251200,
        [Description("Medical Diagnostic Radiographer")]
        MedicalDiagnosticRadiographer = 251211,
        [Description("Medical Radiation Therapist")]
        MedicalRadiationTherapist = 251212,
        [Description("Nuclear Medicine Technologist")]
        NuclearMedicineTechnologist = 251213,
        [Description("Sonographer")]
        Sonographer = 251214,
        [Description("Occupational and Environmental Health Professionals")]
        OccupationalandEnvironmentalHealthProfessionals = 251300,
        [Description("Environmental Health Officer")]
        EnvironmentalHealthOfficer = 251311,
        [Description("Occupational Health and Safety Adviser")]
        OccupationalHealthandSafetyAdviser = 251312,
        [Description("Optometrists and Orthoptists")]
        OptometristsandOrthoptists = 251400,
        [Description("Optometrist")]
        Optometrist = 251411,
        [Description("Orthoptist")]
        Orthoptist = 251412,
        /// <summary>
        /// A unit with three sibling occupations, 251511 to 251513. They differ by their last digit
        /// only, so 251513 / 100 * 100 = 251500 for each of them.
        /// </summary>
        [Description("Pharmacists")]
        Pharmacists = 251500,
        [Description("Hospital Pharmacist")]
        HospitalPharmacist = 251511,
        [Description("Industrial Pharmacist")]
        IndustrialPharmacist = 251512,
        [Description("Retail Pharmacist")]
        RetailPharmacist = 251513,
        [Description("Other Health Diagnostic and Promotion Professionals")]
        OtherHealthDiagnosticandPromotionProfessionals = 251900,
        [Description("Health Promotion Officer")]
        HealthPromotionOfficer = 251911,
        [Description("Orthotist or Prosthetist")]
        OrthotistorProsthetist = 251912,
        [Description("Health Diagnostic and Promotion Professionals nec")]
        HealthDiagnosticandPromotionProfessionalsnec = 251999,

        [Description("Health Therapy Professionals")]
        HealthTherapyProfessionals = 252000,

        [Description("Chiropractors and Osteopaths")]
        ChiropractorsandOsteopaths = 252100,
        [Description("Chiropractor")]
        Chiropractor = 252111,
        [Description("Osteopath")]
        Osteopath = 252112,
        [Description("Complementary Health Therapists")]
        ComplementaryHealthTherapists = 252200,
        [Description("Acupuncturist")]
        Acupuncturist = 252211,
        [Description("Homoeopath")]
        Homoeopath = 252212,
        [Description("Naturopath")]
        Naturopath = 252213,
        [Description("Traditional Chinese Medicine Practitioner")]
        TraditionalChineseMedicinePractitioner = 252214,
        [Description("Traditional M�ori Health Practitioner")]
        TraditionalMoriHealthPractitioner = 252215,
        [Description("Complementary Health Therapists nec")]
        ComplementaryHealthTherapistsnec = 252299,
        [Description("Dental Practitioners")]
        DentalPractitioners = 252300,
        [Description("Dental Specialist")]
        DentalSpecialist = 252311,
        [Description("Dentist")]
        Dentist = 252312,
        [Description("Occupational Therapists")]
        OccupationalTherapists = 252400,
        [Description("Occupational Therapist")]
        OccupationalTherapist = 252411,
        [Description("Physiotherapists")]
        Physiotherapists = 252500,
        [Description("Physiotherapist")]
        Physiotherapist = 252511,
        [Description("Podiatrists")]
        Podiatrists = 252600,
        [Description("Podiatrist")]
        Podiatrist = 252611,
        [Description("Speech Professionals and Audiologists")]
        SpeechProfessionalsandAudiologists = 252700,
        [Description("Audiologist")]
        Audiologist = 252711,
        [Description("Speech Pathologist")]
        SpeechPathologist = 252712,

        /// <summary>
        /// Minor group 253000, the parent of the specialist medical units. 253514 / 1000 * 1000 =
        /// 253000.
        /// </summary>
        [Description("Medical Practitioners")]
        MedicalPractitioners = 253000,

        [Description("Generalist Medical Practitioners")]
        GeneralistMedicalPractitioners = 253100,
        [Description("General Medical Practitioner")]
        GeneralMedicalPractitioner = 253111,
        [Description("Resident Medical Officer")]
        ResidentMedicalOfficer = 253112,
        [Description("Anaesthetists")]
        Anaesthetists = 253200,
        [Description("Anaesthetist")]
        Anaesthetist = 253211,
        [Description("Specialist Physicians")]
        SpecialistPhysicians = 253300,
        [Description("Specialist Physician (General Medicine)")]
        SpecialistPhysicianGeneralMedicine = 253311,
        [Description("Cardiologist")]
        Cardiologist = 253312,
        [Description("Clinical Haematologist")]
        ClinicalHaematologist = 253313,
        [Description("Medical Oncologist")]
        MedicalOncologist = 253314,
        [Description("Endocrinologist")]
        Endocrinologist = 253315,
        [Description("Gastroenterologist")]
        Gastroenterologist = 253316,
        [Description("Intensive Care Specialist")]
        IntensiveCareSpecialist = 253317,
        [Description("Neurologist")]
        Neurologist = 253318,
        /// <summary>
        /// The numbering jumps from 253318 to 253321, so 253319 and 253320 are not members. Both
        /// sides of the gap still belong to unit 253300.
        /// </summary>
        [Description("Paediatrician")]
        Paediatrician = 253321,
        [Description("Renal Medicine Specialist")]
        RenalMedicineSpecialist = 253322,
        [Description("Rheumatologist")]
        Rheumatologist = 253323,
        [Description("Thoracic Medicine Specialist")]
        ThoracicMedicineSpecialist = 253324,
        [Description("Specialist Physicians nec")]
        SpecialistPhysiciansnec = 253399,
        [Description("Psychiatrists")]
        Psychiatrists = 253400,
        [Description("Psychiatrist")]
        Psychiatrist = 253411,
        /// <summary>
        /// A worked trace for one of these children: 253513 / 100 * 100 = 253500, this unit; 253513
        /// / 1000 * 1000 = 253000, medical practitioners; 253513 / 10000 * 10000 = 250000, health
        /// professionals; and 253513 / 100000 * 100000 = 200000, professionals.
        /// </summary>
        [Description("Surgeons")]
        Surgeons = 253500,
        [Description("Surgeon (General)")]
        SurgeonGeneral = 253511,
        [Description("Cardiothoracic Surgeon")]
        CardiothoracicSurgeon = 253512,
        [Description("Neurosurgeon")]
        Neurosurgeon = 253513,
        [Description("Orthopaedic Surgeon")]
        OrthopaedicSurgeon = 253514,
        [Description("Otorhinolaryngologist")]
        Otorhinolaryngologist = 253515,
        [Description("Paediatric Surgeon")]
        PaediatricSurgeon = 253516,
        [Description("Plastic and Reconstructive Surgeon")]
        PlasticandReconstructiveSurgeon = 253517,
        [Description("Urologist")]
        Urologist = 253518,
        [Description("Vascular Surgeon")]
        VascularSurgeon = 253521,
        [Description("Other Medical Practitioners")]
        OtherMedicalPractitioners = 253900,
        [Description("Dermatologist")]
        Dermatologist = 253911,
        [Description("Emergency Medicine Specialist")]
        EmergencyMedicineSpecialist = 253912,
        [Description("Obstetrician and Gynaecologist")]
        ObstetricianandGynaecologist = 253913,
        [Description("Ophthalmologist")]
        Ophthalmologist = 253914,
        [Description("Pathologist")]
        Pathologist = 253915,
        /// <summary>
        /// 253915 is followed by 253917, so the value 253916 is not a member. Code that guesses
        /// neighbouring codes by adding one can land on an undefined value.
        /// </summary>
        [Description("Diagnostic and Interventional Radiologist")]
        DiagnosticandInterventionalRadiologist = 253917,
        [Description("Radiation Oncologist")]
        RadiationOncologist = 253918,
        [Description("Medical Practitioners nec")]
        MedicalPractitionersnec = 253999,

        /// <summary>
        /// The last minor group of sub-major 250000. Its units run 254100 to 254400.
        /// </summary>
        [Description("Midwifery and Nursing Professionals")]
        MidwiferyandNursingProfessionals = 254000,

        [Description("Midwives")]
        Midwives = 254100,
        [Description("Midwife")]
        Midwife = 254111,
        [Description("Nurse Educators and Researchers")]
        NurseEducatorsandResearchers = 254200,
        [Description("Nurse Educator")]
        NurseEducator = 254211,
        [Description("Nurse Researcher")]
        NurseResearcher = 254212,
        [Description("Nurse Managers")]
        NurseManagers = 254300,
        [Description("Nurse Manager")]
        NurseManager = 254311,
        [Description("Registered Nurses")]
        RegisteredNurses = 254400,
        [Description("Nurse Practitioner")]
        NursePractitioner = 254411,
        [Description("Registered Nurse (Aged Care)")]
        RegisteredNurseAgedCare = 254412,
        [Description("Registered Nurse (Child and Family Health)")]
        RegisteredNurseChildandFamilyHealth = 254413,
        [Description("Registered Nurse (Community Health)")]
        RegisteredNurseCommunityHealth = 254414,
        [Description("Registered Nurse (Critical Care and Emergency)")]
        RegisteredNurseCriticalCareandEmergency = 254415,
        [Description("Registered Nurse (Developmental Disability)")]
        RegisteredNurseDevelopmentalDisability = 254416,
        [Description("Registered Nurse (Disability and Rehabilitation)")]
        RegisteredNurseDisabilityandRehabilitation = 254417,
        [Description("Registered Nurse (Medical)")]
        RegisteredNurseMedical = 254418,
        /// <summary>
        /// The Registered Nurses unit skips from 254418 to 254421 and ends with 254499. It holds
        /// thirteen numbered occupations, the most of any unit in major group 2.
        /// </summary>
        [Description("Registered Nurse (Medical Practice)")]
        RegisteredNurseMedicalPractice = 254421,
        [Description("Registered Nurse (Mental Health)")]
        RegisteredNurseMentalHealth = 254422,
        [Description("Registered Nurse (Perioperative)")]
        RegisteredNursePerioperative = 254423,
        [Description("Registered Nurse (Surgical)")]
        RegisteredNurseSurgical = 254424,
        [Description("Registered Nurses nec")]
        RegisteredNursesnec = 254499,

        /// <summary>
        /// Sub-major 260000, with minor groups 261000, 262000 and 263000.
        /// </summary>
        [Description("ICT Professionals")]
        IctProfessionals = 260000,

        [Description("Business and Systems Analysts, and Programmers")]
        BusinessandSystemsAnalystsandProgrammers = 261000,

        [Description("ICT Business and Systems Analysts")]
        IctBusinessandSystemsAnalysts = 261100,
        [Description("ICT Business Analyst")]
        IctBusinessAnalyst = 261111,
        [Description("Systems Analyst")]
        SystemsAnalyst = 261112,
        [Description("Multimedia Specialists and Web Developers")]
        MultimediaSpecialistsandWebDevelopers = 261200,
        [Description("Multimedia Specialist")]
        MultimediaSpecialist = 261211,
        [Description("Web Developer")]
        WebDeveloper = 261212,
        [Description("Software and Applications Programmers")]
        SoftwareandApplicationsProgrammers = 261300,
        [Description("Analyst Programmer")]
        AnalystProgrammer = 261311,
        [Description("Developer Programmer")]
        DeveloperProgrammer = 261312,
        [Description("Software Engineer")]
        SoftwareEngineer = 261313,
        [Description("Software Tester")]
        SoftwareTester = 261314,
        [Description("Software and Applications Programmers nec")]
        SoftwareandApplicationsProgrammersnec = 261399,

        /// <summary>
        /// The Minor and Unit suffixes again separate two members that share one label: 262000 and
        /// 262100. Only the unit has occupations, 262111 to 262113.
        /// </summary>
        [Description("Database and Systems Administrators, and ICT Security Specialists")]
        DatabaseandSystemsAdministratorsandIctSecuritySpecialistsMinor = 262000,
        [Description("Database and Systems Administrators, and ICT Security Specialists")]
        DatabaseandSystemsAdministratorsandIctSecuritySpecialistsUnit = 262100,
        [Description("Database Administrator")]
        DatabaseAdministrator = 262111,
        [Description("ICT Security Specialist")]
        IctSecuritySpecialist = 262112,
        [Description("Systems Administrator")]
        SystemsAdministrator = 262113,

        /// <summary>
        /// The last minor group of sub-major 260000. Its units 263100 to 263300 each hold two to
        /// four occupations, and 263299 is the only catch-all among them.
        /// </summary>
        [Description("ICT Network and Support Professionals")]
        IctNetworkandSupportProfessionals = 263000,

        [Description("Computer Network Professionals")]
        ComputerNetworkProfessionals = 263100,
        [Description("Computer Network and Systems Engineer")]
        ComputerNetworkandSystemsEngineer = 263111,
        [Description("Network Administrator")]
        NetworkAdministrator = 263112,
        [Description("Network Analyst")]
        NetworkAnalyst = 263113,
        [Description("ICT Support and Test Engineers")]
        IctSupportandTestEngineers = 263200,
        [Description("ICT Quality Assurance Engineer")]
        IctQualityAssuranceEngineer = 263211,
        [Description("ICT Support Engineer")]
        IctSupportEngineer = 263212,
        [Description("ICT Systems Test Engineer")]
        IctSystemsTestEngineer = 263213,
        [Description("ICT Support and Test Engineers nec")]
        IctSupportandTestEngineersnec = 263299,
        [Description("Telecommunications Engineering Professionals")]
        TelecommunicationsEngineeringProfessionals = 263300,
        [Description("Telecommunications Engineer")]
        TelecommunicationsEngineer = 263311,
        [Description("Telecommunications Network Engineer")]
        TelecommunicationsNetworkEngineer = 263312,

        /// <summary>
        /// The last sub-major of major 2. Its two minor groups are 271000 and 272000.
        /// </summary>
        [Description("Legal, Social and Welfare Professionals")]
        LegalSocialandWelfareProfessionals = 270000,

        [Description("Legal Professionals")]
        LegalProfessionals = 271000,

        [Description("Barristers")]
        Barristers = 271100,
        [Description("Barrister")]
        Barrister = 271111,
        [Description("Judicial and Other Legal Professionals")]
        JudicialandOtherLegalProfessionals = 271200,
        [Description("Judge")]
        Judge = 271211,
        [Description("Magistrate")]
        Magistrate = 271212,
        [Description("Tribunal Member")]
        TribunalMember = 271213,
        [Description("Judicial and Other Legal Professionals nec")]
        JudicialandOtherLegalProfessionalsnec = 271299,
        [Description("Solicitors")]
        Solicitors = 271300,
        [Description("Solicitor")]
        Solicitor = 271311,

        /// <summary>
        /// The final minor group of major group 2, with units 272100 to 272600. 272613 is the
        /// highest value in the 200000 range.
        /// </summary>
        [Description("Social and Welfare Professionals")]
        SocialandWelfareProfessionals = 272000,

        [Description("Counsellors")]
        Counsellors = 272100,
        [Description("Careers Counsellor")]
        CareersCounsellor = 272111,
        [Description("Drug and Alcohol Counsellor")]
        DrugandAlcoholCounsellor = 272112,
        [Description("Family and Marriage Counsellor")]
        FamilyandMarriageCounsellor = 272113,
        [Description("Rehabilitation Counsellor")]
        RehabilitationCounsellor = 272114,
        [Description("Student Counsellor")]
        StudentCounsellor = 272115,
        [Description("Counsellors nec")]
        Counsellorsnec = 272199,
        [Description("Ministers of Religion")]
        MinistersofReligion = 272200,
        [Description("Minister of Religion")]
        MinisterofReligion = 272211,
        [Description("Psychologists")]
        Psychologists = 272300,
        [Description("Clinical Psychologist")]
        ClinicalPsychologist = 272311,
        [Description("Educational Psychologist")]
        EducationalPsychologist = 272312,
        [Description("Organisational Psychologist")]
        OrganisationalPsychologist = 272313,
        [Description("Psychotherapist")]
        Psychotherapist = 272314,
        [Description("Psychologists nec")]
        Psychologistsnec = 272399,
        [Description("Social Professionals")]
        SocialProfessionals = 272400,
        [Description("Historian")]
        Historian = 272411,
        [Description("Interpreter")]
        Interpreter = 272412,
        [Description("Translator")]
        Translator = 272413,
        [Description("Social Professionals nec")]
        SocialProfessionalsnec = 272499,
        [Description("Social Workers")]
        SocialWorkers = 272500,
        [Description("Social Worker")]
        SocialWorker = 272511,
        [Description("Welfare, Recreation and Community Arts Workers")]
        WelfareRecreationandCommunityArtsWorkers = 272600,
        [Description("Community Arts Worker")]
        CommunityArtsWorker = 272611,
        [Description("Recreation Officer")]
        RecreationOfficer = 272612,
        [Description("Welfare Worker")]
        WelfareWorker = 272613,

        #endregion

        #region "Major Group 3 - Technicians and Trades Workers"

        /// <summary>
        /// Major group 3. Everything from here through 399999 divides to 300000 / 100000 = 3.
        /// </summary>
        [Description("TECHNICIANS AND TRADES WORKERS")]
        Techniciansandtradesworkers = 300000,

        /// <summary>
        /// Sub-major 310000, with minor groups 311000, 312000 and 313000.
        /// </summary>
        [Description("Engineering, ICT and Science Technicians")]
        EngineeringIcTandScienceTechnicians = 310000,

        [Description("Agricultural, Medical and Science Technicians")]
        AgriculturalMedicalandScienceTechnicians = 311000,

        [Description("Agricultural Technicians")]
        AgriculturalTechnicians = 311100,
        [Description("Agricultural Technician")]
        AgriculturalTechnician = 311111,
        [Description("Medical Technicians")]
        MedicalTechnicians = 311200,
        [Description("Anaesthetic Technician")]
        AnaestheticTechnician = 311211,
        [Description("Cardiac Technician")]
        CardiacTechnician = 311212,
        [Description("Medical Laboratory Technician")]
        MedicalLaboratoryTechnician = 311213,
        [Description("Operating Theatre Technician")]
        OperatingTheatreTechnician = 311214,
        [Description("Pharmacy Technician")]
        PharmacyTechnician = 311215,
        /// <summary>
        /// The label carries a slash joining two wordings, which the member name keeps as
        /// run-together words. A display that wraps or truncates labels has to allow for this
        /// longer text.
        /// </summary>
        [Description("Pathology Collector (Aus) / Phlebotomist (NZ)")]
        PathologyCollectorAusPhlebotomistNz = 311216,
        [Description("Medical Technicians nec")]
        MedicalTechniciansnec = 311299,
        [Description("Primary Products Inspectors")]
        PrimaryProductsInspectors = 311300,
        [Description("Fisheries Officer")]
        FisheriesOfficer = 311311,
        [Description("Meat Inspector")]
        MeatInspector = 311312,
        [Description("Quarantine Officer")]
        QuarantineOfficer = 311313,
        [Description("Primary Products Inspectors nec")]
        PrimaryProductsInspectorsnec = 311399,
        [Description("Science Technicians")]
        ScienceTechnicians = 311400,
        [Description("Chemistry Technician")]
        ChemistryTechnician = 311411,
        [Description("Earth Science Technician")]
        EarthScienceTechnician = 311412,
        [Description("Life Science Technician")]
        LifeScienceTechnician = 311413,
        [Description("School Laboratory Technician")]
        SchoolLaboratoryTechnician = 311414,
        [Description("Science Technicians nec")]
        ScienceTechniciansnec = 311499,

        /// <summary>
        /// Minor group 312000. Its units run 312100 to 312600 and then 312900.
        /// </summary>
        [Description("Building and Engineering Technicians")]
        BuildingandEngineeringTechnicians = 312000,

        [Description("Architectural, Building and Surveying Technicians")]
        ArchitecturalBuildingandSurveyingTechnicians = 312100,
        [Description("Architectural Draftsperson")]
        ArchitecturalDraftsperson = 312111,
        [Description("Building Associate")]
        BuildingAssociate = 312112,
        [Description("Building Inspector")]
        BuildingInspector = 312113,
        [Description("Construction Estimator")]
        ConstructionEstimator = 312114,
        [Description("Plumbing Inspector")]
        PlumbingInspector = 312115,
        [Description("Surveying or Spatial Science Technician")]
        SurveyingorSpatialScienceTechnician = 312116,
        [Description("Architectural, Building and Surveying Technicians nec")]
        ArchitecturalBuildingandSurveyingTechniciansnec = 312199,
        [Description("Civil Engineering Draftspersons and Technicians")]
        CivilEngineeringDraftspersonsandTechnicians = 312200,
        [Description("Civil Engineering Draftsperson")]
        CivilEngineeringDraftsperson = 312211,
        [Description("Civil Engineering Technician")]
        CivilEngineeringTechnician = 312212,
        [Description("Electrical Engineering Draftspersons and Technicians")]
        ElectricalEngineeringDraftspersonsandTechnicians = 312300,
        [Description("Electrical Engineering Draftsperson")]
        ElectricalEngineeringDraftsperson = 312311,
        [Description("Electrical Engineering Technician")]
        ElectricalEngineeringTechnician = 312312,
        [Description("Electronic Engineering Draftspersons and Technicians")]
        ElectronicEngineeringDraftspersonsandTechnicians = 312400,
        [Description("Electronic Engineering Draftsperson")]
        ElectronicEngineeringDraftsperson = 312411,
        [Description("Electronic Engineering Technician")]
        ElectronicEngineeringTechnician = 312412,
        [Description("Mechanical Engineering Draftspersons and Technicians")]
        MechanicalEngineeringDraftspersonsandTechnicians = 312500,
        [Description("Mechanical Engineering Draftsperson")]
        MechanicalEngineeringDraftsperson = 312511,
        [Description("Mechanical Engineering Technician")]
        MechanicalEngineeringTechnician = 312512,
        [Description("Safety Inspectors")]
        SafetyInspectors = 312600,
        [Description("Safety Inspector")]
        SafetyInspector = 312611,
        [Description("Other Building and Engineering Technicians")]
        OtherBuildingandEngineeringTechnicians = 312900,
        [Description("Maintenance Planner")]
        MaintenancePlanner = 312911,
        [Description("Metallurgical or Materials Technician")]
        MetallurgicalorMaterialsTechnician = 312912,
        [Description("Mine Deputy")]
        MineDeputy = 312913,
        [Description("Building and Engineering Technicians nec")]
        BuildingandEngineeringTechniciansnec = 312999,

        /// <summary>
        /// The last minor group of sub-major 310000, holding units 313100 and 313200.
        /// </summary>
        [Description("ICT and Telecommunications Technicians")]
        IcTandTelecommunicationsTechnicians = 313000,

        [Description("ICT Support Technicians")]
        IctSupportTechnicians = 313100,
        [Description("Hardware Technician")]
        HardwareTechnician = 313111,
        [Description("ICT Customer Support Officer")]
        IctCustomerSupportOfficer = 313112,
        [Description("Web Administrator")]
        WebAdministrator = 313113,
        [Description("ICT Support Technicians nec")]
        IctSupportTechniciansnec = 313199,
        [Description("Telecommunications Technical Specialists")]
        TelecommunicationsTechnicalSpecialists = 313200,
        [Description("Radiocommunications Technician")]
        RadiocommunicationsTechnician = 313211,
        [Description("Telecommunications Field Engineer")]
        TelecommunicationsFieldEngineer = 313212,
        [Description("Telecommunications Network Planner")]
        TelecommunicationsNetworkPlanner = 313213,
        [Description("Telecommunications Technical Officer or Technologist")]
        TelecommunicationsTechnicalOfficerorTechnologist = 313214,

        /// <summary>
        /// Sub-major 320000. Its minor groups run 321000 to 324000.
        /// </summary>
        [Description("Automotive and Engineering Trades Workers")]
        AutomotiveandEngineeringTradesWorkers = 320000,

        [Description("Automotive Electricians and Mechanics")]
        AutomotiveElectriciansandMechanics = 321000,

        [Description("Automotive Electricians")]
        AutomotiveElectricians = 321100,
        [Description("Automotive Electrician")]
        AutomotiveElectrician = 321111,
        [Description("Motor Mechanics")]
        MotorMechanics = 321200,
        [Description("Motor Mechanic (General)")]
        MotorMechanicGeneral = 321211,
        [Description("Diesel Motor Mechanic")]
        DieselMotorMechanic = 321212,
        [Description("Motorcycle Mechanic")]
        MotorcycleMechanic = 321213,
        [Description("Small Engine Mechanic")]
        SmallEngineMechanic = 321214,

        [Description("Fabrication Engineering Trades Workers")]
        FabricationEngineeringTradesWorkers = 322000,

        [Description("Metal Casting, Forging and Finishing Trades Workers")]
        MetalCastingForgingandFinishingTradesWorkers = 322100,
        [Description("Blacksmith")]
        Blacksmith = 322111,
        [Description("Electroplater")]
        Electroplater = 322112,
        [Description("Farrier")]
        Farrier = 322113,
        [Description("Metal Casting Trades Worker")]
        MetalCastingTradesWorker = 322114,
        [Description("Metal Polisher")]
        MetalPolisher = 322115,
        [Description("Sheetmetal Trades Workers")]
        SheetmetalTradesWorkers = 322200,
        [Description("Sheetmetal Trades Worker")]
        SheetmetalTradesWorker = 322211,
        [Description("Structural Steel and Welding Trades Workers")]
        StructuralSteelandWeldingTradesWorkers = 322300,
        [Description("Metal Fabricator")]
        MetalFabricator = 322311,
        [Description("Pressure Welder")]
        PressureWelder = 322312,
        [Description("Welder (First Class)")]
        WelderFirstClass = 322313,

        [Description("Mechanical Engineering Trades Workers")]
        MechanicalEngineeringTradesWorkers = 323000,

        [Description("Aircraft Maintenance Engineers")]
        AircraftMaintenanceEngineers = 323100,
        [Description("Aircraft Maintenance Engineer (Avionics)")]
        AircraftMaintenanceEngineerAvionics = 323111,
        [Description("Aircraft Maintenance Engineer (Mechanical)")]
        AircraftMaintenanceEngineerMechanical = 323112,
        [Description("Aircraft Maintenance Engineer (Structures)")]
        AircraftMaintenanceEngineerStructures = 323113,
        [Description("Metal Fitters and Machinists")]
        MetalFittersandMachinists = 323200,
        [Description("Fitter (General)")]
        FitterGeneral = 323211,
        [Description("Fitter and Turner")]
        FitterandTurner = 323212,
        [Description("Fitter-Welder")]
        FitterWelder = 323213,
        [Description("Metal Machinist (First Class)")]
        MetalMachinistFirstClass = 323214,
        [Description("Textile, Clothing and Footwear Mechanic")]
        TextileClothingandFootwearMechanic = 323215,
        [Description("Metal Fitters and Machinists nec")]
        MetalFittersandMachinistsnec = 323299,
        [Description("Precision Metal Trades Workers")]
        PrecisionMetalTradesWorkers = 323300,
        [Description("Engraver")]
        Engraver = 323311,
        [Description("Gunsmith")]
        Gunsmith = 323312,
        [Description("Locksmith")]
        Locksmith = 323313,
        [Description("Precision Instrument Maker and Repairer")]
        PrecisionInstrumentMakerandRepairer = 323314,
        [Description("Saw Maker and Repairer")]
        SawMakerandRepairer = 323315,
        [Description("Watch and Clock Maker and Repairer")]
        WatchandClockMakerandRepairer = 323316,
        [Description("Toolmakers and Engineering Patternmakers")]
        ToolmakersandEngineeringPatternmakers = 323400,
        [Description("Engineering Patternmaker")]
        EngineeringPatternmaker = 323411,
        [Description("Toolmaker")]
        Toolmaker = 323412,

        /// <summary>
        /// 324000 / 1000 = 324, minor group 4 of sub-major 2 in major 3. It has three units, each
        /// with one or two occupations.
        /// </summary>
        [Description("Panelbeaters, and Vehicle Body Builders, Trimmers and Painters")]
        PanelbeatersandVehicleBodyBuildersTrimmersandPainters = 324000,

        [Description("Panelbeaters")]
        Panelbeaters = 324100,
        [Description("Panelbeater")]
        Panelbeater = 324111,
        [Description("Vehicle Body Builders and Trimmers")]
        VehicleBodyBuildersandTrimmers = 324200,
        [Description("Vehicle Body Builder")]
        VehicleBodyBuilder = 324211,
        [Description("Vehicle Trimmer")]
        VehicleTrimmer = 324212,
        [Description("Vehicle Painters")]
        VehiclePainters = 324300,
        [Description("Vehicle Painter")]
        VehiclePainter = 324311,

        /// <summary>
        /// Sub-major 330000. Its minor groups run 331000 to 334000.
        /// </summary>
        [Description("Construction Trades Workers")]
        ConstructionTradesWorkers = 330000,

        [Description("Bricklayers, and Carpenters and Joiners")]
        BricklayersandCarpentersandJoiners = 331000,

        [Description("Bricklayers and Stonemasons")]
        BricklayersandStonemasons = 331100,
        [Description("Bricklayer")]
        Bricklayer = 331111,
        [Description("Stonemason")]
        Stonemason = 331112,
        [Description("Carpenters and Joiners")]
        CarpentersandJoiners = 331200,
        [Description("Carpenter and Joiner")]
        CarpenterandJoiner = 331211,
        [Description("Carpenter")]
        Carpenter = 331212,
        [Description("Joiner")]
        Joiner = 331213,

        [Description("Floor Finishers and Painting Trades Workers")]
        FloorFinishersandPaintingTradesWorkers = 332000,

        [Description("Floor Finishers")]
        FloorFinishers = 332100,
        [Description("Floor Finisher")]
        FloorFinisher = 332111,
        [Description("Painting Trades Workers")]
        PaintingTradesWorkers = 332200,
        [Description("Painting Trades Worker")]
        PaintingTradesWorker = 332211,

        [Description("Glaziers, Plasterers and Tilers")]
        GlaziersPlasterersandTilers = 333000,

        [Description("Glaziers")]
        Glaziers = 333100,
        [Description("Glazier")]
        Glazier = 333111,
        [Description("Plasterers")]
        Plasterers = 333200,
        [Description("Fibrous Plasterer")]
        FibrousPlasterer = 333211,
        [Description("Solid Plasterer")]
        SolidPlasterer = 333212,
        [Description("Roof Tilers")]
        RoofTilers = 333300,
        [Description("Roof Tiler")]
        RoofTiler = 333311,
        [Description("Wall and Floor Tilers")]
        WallandFloorTilers = 333400,
        [Description("Wall and Floor Tiler")]
        WallandFloorTiler = 333411,

        /// <summary>
        /// The Minor and Unit suffix pair for 334000 and 334100. The unit holds five occupations,
        /// 334111 to 334115, and no catch-all.
        /// </summary>
        [Description("Plumbers")]
        PlumbersMinor = 334000,
        [Description("Plumbers")]
        PlumbersUnit = 334100,
        [Description("Plumber (General)")]
        PlumberGeneral = 334111,
        [Description("Airconditioning and Mechanical Services Plumber")]
        AirconditioningandMechanicalServicesPlumber = 334112,
        [Description("Drainer")]
        Drainer = 334113,
        [Description("Gasfitter")]
        Gasfitter = 334114,
        [Description("Roof Plumber")]
        RoofPlumber = 334115,

        /// <summary>
        /// Sub-major 340000. Minor group 341000 carries the suffix pair, while 342000 has a
        /// distinct label.
        /// </summary>
        [Description("Electrotechnology and Telecommunications Trades Workers")]
        ElectrotechnologyandTelecommunicationsTradesWorkers = 340000,

        [Description("Electricians")]
        ElectriciansMinor = 341000,
        [Description("Electricians")]
        ElectriciansUnit = 341100,
        [Description("Electrician (General)")]
        ElectricianGeneral = 341111,
        [Description("Electrician (Special Class)")]
        ElectricianSpecialClass = 341112,
        [Description("Lift Mechanic")]
        LiftMechanic = 341113,

        [Description("Electronics and Telecommunications Trades Workers")]
        ElectronicsandTelecommunicationsTradesWorkers = 342000,

        [Description("Airconditioning and Refrigeration Mechanics")]
        AirconditioningandRefrigerationMechanics = 342100,
        [Description("Airconditioning and Refrigeration Mechanic")]
        AirconditioningandRefrigerationMechanic = 342111,
        [Description("Electrical Distribution Trades Workers")]
        ElectricalDistributionTradesWorkers = 342200,
        [Description("Electrical Linesworker")]
        ElectricalLinesworker = 342211,
        [Description("Technical Cable Jointer")]
        TechnicalCableJointer = 342212,
        [Description("Electronics Trades Workers")]
        ElectronicsTradesWorkers = 342300,
        [Description("Business Machine Mechanic")]
        BusinessMachineMechanic = 342311,
        [Description("Communications Operator")]
        CommunicationsOperator = 342312,
        [Description("Electronic Equipment Trades Worker")]
        ElectronicEquipmentTradesWorker = 342313,
        [Description("Electronic Instrument Trades Worker (General)")]
        ElectronicInstrumentTradesWorkerGeneral = 342314,
        [Description("Electronic Instrument Trades Worker (Special Class)")]
        ElectronicInstrumentTradesWorkerSpecialClass = 342315,
        [Description("Telecommunications Trades Workers")]
        TelecommunicationsTradesWorkers = 342400,
        [Description("Cabler (Data and Telecommunications)")]
        CablerDataandTelecommunications = 342411,
        [Description("Telecommunications Cable Jointer")]
        TelecommunicationsCableJointer = 342412,
        [Description("Telecommunications Linesworker")]
        TelecommunicationsLinesworker = 342413,
        [Description("Telecommunications Technician")]
        TelecommunicationsTechnician = 342414,

        /// <summary>
        /// The label is shared by the sub-major 350000 and the minor group 351000, hence the
        /// SubMajor and Minor suffixes. The units beneath them, starting at 351100, have labels of
        /// their own.
        /// </summary>
        [Description("Food Trades Workers")]
        FoodTradesWorkersSubMajor = 350000,

        [Description("Food Trades Workers")]
        FoodTradesWorkersMinor = 351000,
        [Description("Bakers and Pastrycooks")]
        BakersandPastrycooks = 351100,
        [Description("Baker")]
        Baker = 351111,
        [Description("Pastrycook")]
        Pastrycook = 351112,
        [Description("Butchers and Smallgoods Makers")]
        ButchersandSmallgoodsMakers = 351200,
        [Description("Butcher or Smallgoods Maker")]
        ButcherorSmallgoodsMaker = 351211,
        [Description("Chefs")]
        Chefs = 351300,
        [Description("Chef")]
        Chef = 351311,
        [Description("Cooks")]
        Cooks = 351400,
        [Description("Cook")]
        Cook = 351411,

        /// <summary>
        /// Sub-major 360000. Its minor groups are 361000 and 362000.
        /// </summary>
        [Description("Skilled Animal and Horticultural Workers")]
        SkilledAnimalandHorticulturalWorkers = 360000,

        [Description("Animal Attendants and Trainers, and Shearers")]
        AnimalAttendantsandTrainersandShearers = 361000,

        [Description("Animal Attendants and Trainers")]
        AnimalAttendantsandTrainers = 361100,
        [Description("Dog Handler or Trainer")]
        DogHandlerorTrainer = 361111,
        [Description("Horse Trainer")]
        HorseTrainer = 361112,
        [Description("Pet Groomer")]
        PetGroomer = 361113,
        [Description("Zookeeper")]
        Zookeeper = 361114,
        [Description("Animal Attendants and Trainers nec")]
        AnimalAttendantsandTrainersnec = 361199,
        [Description("Shearers")]
        Shearers = 361200,
        [Description("Shearer")]
        Shearer = 361211,
        [Description("Veterinary Nurses")]
        VeterinaryNurses = 361300,
        [Description("Veterinary Nurse")]
        VeterinaryNurse = 361311,

        [Description("Horticultural Trades Workers")]
        HorticulturalTradesWorkers = 362000,

        [Description("Florists")]
        Florists = 362100,
        [Description("Florist")]
        Florist = 362111,
        [Description("Gardeners")]
        Gardeners = 362200,
        [Description("Gardener (General)")]
        GardenerGeneral = 362211,
        [Description("Arborist")]
        Arborist = 362212,
        [Description("Landscape Gardener")]
        LandscapeGardener = 362213,
        [Description("Greenkeepers")]
        Greenkeepers = 362300,
        [Description("Greenkeeper")]
        Greenkeeper = 362311,
        [Description("Nurserypersons")]
        Nurserypersons = 362400,
        [Description("Nurseryperson")]
        Nurseryperson = 362411,

        /// <summary>
        /// Sub-major digit 9 holds the "other" sub-major of major 3, so no member has a value from
        /// 370000 to 389999.
        /// </summary>
        [Description("Other Technicians and Trades Workers")]
        OtherTechniciansandTradesWorkers = 390000,

        /// <summary>
        /// The Minor and Unit pair 391000 and 391100, with a single occupation, 391111. All three
        /// members have nearly the same label.
        /// </summary>
        [Description("Hairdressers")]
        HairdressersMinor = 391000,
        [Description("Hairdressers")]
        HairdressersUnit = 391100,
        [Description("Hairdresser")]
        Hairdresser = 391111,

        [Description("Printing Trades Workers")]
        PrintingTradesWorkers = 392000,

        [Description("Print Finishers and Screen Printers")]
        PrintFinishersandScreenPrinters = 392100,
        [Description("Print Finisher")]
        PrintFinisher = 392111,
        [Description("Screen Printer")]
        ScreenPrinter = 392112,
        [Description("Graphic Pre-press Trades Workers")]
        GraphicPrepressTradesWorkers = 392200,
        [Description("Graphic Pre-press Trades Worker")]
        GraphicPrepressTradesWorker = 392211,
        [Description("Printers")]
        Printers = 392300,
        [Description("Printing Machinist")]
        PrintingMachinist = 392311,
        [Description("Small Offset Printer")]
        SmallOffsetPrinter = 392312,

        [Description("Textile, Clothing and Footwear Trades Workers")]
        TextileClothingandFootwearTradesWorkers = 393000,

        [Description("Canvas and Leather Goods Makers")]
        CanvasandLeatherGoodsMakers = 393100,
        [Description("Canvas Goods Fabricator")]
        CanvasGoodsFabricator = 393111,
        [Description("Leather Goods Maker")]
        LeatherGoodsMaker = 393112,
        [Description("Sail Maker")]
        SailMaker = 393113,
        [Description("Shoemaker")]
        Shoemaker = 393114,
        [Description("Clothing Trades Workers")]
        ClothingTradesWorkers = 393200,
        [Description("Apparel Cutter")]
        ApparelCutter = 393211,
        [Description("Clothing Patternmaker")]
        ClothingPatternmaker = 393212,
        [Description("Dressmaker or Tailor")]
        DressmakerorTailor = 393213,
        [Description("Clothing Trades Workers nec")]
        ClothingTradesWorkersnec = 393299,
        [Description("Upholsterers")]
        Upholsterers = 393300,
        [Description("Upholsterer")]
        Upholsterer = 393311,

        [Description("Wood Trades Workers")]
        WoodTradesWorkers = 394000,

        [Description("Cabinetmakers")]
        Cabinetmakers = 394100,
        [Description("Cabinetmaker")]
        Cabinetmaker = 394111,
        [Description("Wood Machinists and Other Wood Trades Workers")]
        WoodMachinistsandOtherWoodTradesWorkers = 394200,
        [Description("Furniture Finisher")]
        FurnitureFinisher = 394211,
        [Description("Picture Framer")]
        PictureFramer = 394212,
        [Description("Wood Machinist")]
        WoodMachinist = 394213,
        [Description("Wood Turner")]
        WoodTurner = 394214,
        [Description("Wood Machinists and Other Wood Trades Workers nec")]
        WoodMachinistsandOtherWoodTradesWorkersnec = 394299,

        /// <summary>
        /// Minor group 399000, the last of major 3. Its units run 399100 to 399600 and then 399900.
        /// </summary>
        [Description("Miscellaneous Technicians and Trades Workers")]
        MiscellaneousTechniciansandTradesWorkers = 399000,

        [Description("Boat Builders and Shipwrights")]
        BoatBuildersandShipwrights = 399100,
        [Description("Boat Builder and Repairer")]
        BoatBuilderandRepairer = 399111,
        [Description("Shipwright")]
        Shipwright = 399112,
        [Description("Chemical, Gas, Petroleum and Power Generation Plant Operators")]
        ChemicalGasPetroleumandPowerGenerationPlantOperators = 399200,
        [Description("Chemical Plant Operator")]
        ChemicalPlantOperator = 399211,
        [Description("Gas or Petroleum Operator")]
        GasorPetroleumOperator = 399212,
        [Description("Power Generation Plant Operator")]
        PowerGenerationPlantOperator = 399213,
        [Description("Gallery, Library and Museum Technicians")]
        GalleryLibraryandMuseumTechnicians = 399300,
        [Description("Gallery or Museum Technician")]
        GalleryorMuseumTechnician = 399311,
        [Description("Library Technician")]
        LibraryTechnician = 399312,
        [Description("Jewellers")]
        Jewellers = 399400,
        [Description("Jeweller")]
        Jeweller = 399411,
        [Description("Performing Arts Technicians")]
        PerformingArtsTechnicians = 399500,
        [Description("Broadcast Transmitter Operator")]
        BroadcastTransmitterOperator = 399511,
        [Description("Camera Operator (Film, Television or Video)")]
        CameraOperatorFilmTelevisionorVideo = 399512,
        [Description("Light Technician")]
        LightTechnician = 399513,
        [Description("Make Up Artist")]
        MakeUpArtist = 399514,
        [Description("Musical Instrument Maker or Repairer")]
        MusicalInstrumentMakerorRepairer = 399515,
        [Description("Sound Technician")]
        SoundTechnician = 399516,
        [Description("Television Equipment Operator")]
        TelevisionEquipmentOperator = 399517,
        [Description("Performing Arts Technicians nec")]
        PerformingArtsTechniciansnec = 399599,
        [Description("Signwriters")]
        Signwriters = 399600,
        [Description("Signwriter")]
        Signwriter = 399611,
        [Description("Other Miscellaneous Technicians and Trades Workers")]
        OtherMiscellaneousTechniciansandTradesWorkers = 399900,
        [Description("Diver")]
        Diver = 399911,
        [Description("Interior Decorator")]
        InteriorDecorator = 399912,
        [Description("Optical Dispenser")]
        OpticalDispenser = 399913,
        [Description("Optical Mechanic")]
        OpticalMechanic = 399914,
        [Description("Photographer's Assistant")]
        PhotographersAssistant = 399915,
        [Description("Plastics Technician")]
        PlasticsTechnician = 399916,
        [Description("Wool Classer")]
        WoolClasser = 399917,
        [Description("Fire Protection Equipment Technician")]
        FireProtectionEquipmentTechnician = 399918,
        /// <summary>
        /// 399999 is the highest value in major group 3 and closes unit 399900.
        /// </summary>
        [Description("Technicians and Trades Workers nec")]
        TechniciansandTradesWorkersnec = 399999,

        #endregion

        #region "Major Group 4 - Community and Personal Service Workers"

        /// <summary>
        /// Major group 4. Its sub-majors run 410000 to 450000.
        /// </summary>
        [Description("COMMUNITY AND PERSONAL SERVICE WORKERS")]
        Communityandpersonalserviceworkers = 400000,

        /// <summary>
        /// The sub-major 410000 and minor group 411000 share one label, so they carry the SubMajor
        /// and Minor suffixes. The units from 411100 onward have distinct labels.
        /// </summary>
        [Description("Health and Welfare Support Workers")]
        HealthandWelfareSupportWorkersSubMajor = 410000,

        [Description("Health and Welfare Support Workers")]
        HealthandWelfareSupportWorkersMinor = 411000,
        [Description("Ambulance Officers and Paramedics")]
        AmbulanceOfficersandParamedics = 411100,
        [Description("Ambulance Officer")]
        AmbulanceOfficer = 411111,
        [Description("Intensive Care Ambulance Paramedic")]
        IntensiveCareAmbulanceParamedic = 411112,
        [Description("Dental Hygienists, Technicians and Therapists")]
        DentalHygienistsTechniciansandTherapists = 411200,
        [Description("Dental Hygienist")]
        DentalHygienist = 411211,
        [Description("Dental Prosthetist")]
        DentalProsthetist = 411212,
        [Description("Dental Technician")]
        DentalTechnician = 411213,
        [Description("Dental Therapist")]
        DentalTherapist = 411214,
        [Description("Diversional Therapists")]
        DiversionalTherapists = 411300,
        [Description("Diversional Therapist")]
        DiversionalTherapist = 411311,
        [Description("Enrolled and Mothercraft Nurses")]
        EnrolledandMothercraftNurses = 411400,
        [Description("Enrolled Nurse")]
        EnrolledNurse = 411411,
        [Description("Mothercraft Nurse")]
        MothercraftNurse = 411412,
        [Description("Indigenous Health Workers")]
        IndigenousHealthWorkers = 411500,
        [Description("Aboriginal and Torres Strait Islander Health Worker")]
        AboriginalandTorresStraitIslanderHealthWorker = 411511,
        [Description("Kai�whina (Hauora) (M�ori Health Assistant)")]
        KaiwhinaHauoraMoriHealthAssistant = 411512,
        [Description("Massage Therapists")]
        MassageTherapists = 411600,
        [Description("Massage Therapist")]
        MassageTherapist = 411611,
        [Description("Welfare Support Workers")]
        WelfareSupportWorkers = 411700,
        [Description("Community Worker")]
        CommunityWorker = 411711,
        [Description("Disabilities Services Officer")]
        DisabilitiesServicesOfficer = 411712,
        [Description("Family Support Worker")]
        FamilySupportWorker = 411713,
        [Description("Parole or Probation Officer")]
        ParoleorProbationOfficer = 411714,
        [Description("Residential Care Officer")]
        ResidentialCareOfficer = 411715,
        [Description("Youth Worker")]
        YouthWorker = 411716,

        /// <summary>
        /// Sub-major 420000. Two of its minor groups, 421000 and 422000, each share a label with
        /// their single unit.
        /// </summary>
        [Description("Carers and Aides")]
        CarersandAides = 420000,

        [Description("Child Carers")]
        ChildCarersMinor = 421000,
        [Description("Child Carers")]
        ChildCarersUnit = 421100,
        [Description("Child Care Worker")]
        ChildCareWorker = 421111,
        [Description("Family Day Care Worker")]
        FamilyDayCareWorker = 421112,
        [Description("Nanny")]
        Nanny = 421113,
        [Description("Out of School Hours Care Worker")]
        OutofSchoolHoursCareWorker = 421114,
        [Description("Education Aides")]
        EducationAidesMinor = 422000,
        [Description("Education Aides")]
        EducationAidesUnit = 422100,
        [Description("Aboriginal and Torres Strait Islander Education Worker")]
        AboriginalandTorresStraitIslanderEducationWorker = 422111,
        [Description("Integration Aide")]
        IntegrationAide = 422112,
        [Description("Kai�whina Kohanga Reo (M�ori Language Nest Assistant)")]
        KaiwhinaKohangaReoMoriLanguageNestAssistant = 422113,
        [Description("Kai�whina Kura Kaupapa M�ori (M�ori-medium School Assistant)")]
        KaiwhinaKuraKaupapaMoriMorimediumSchoolAssistant = 422114,
        [Description("Preschool Aide")]
        PreschoolAide = 422115,
        [Description("Teachers' Aide")]
        TeachersAide = 422116,
        /// <summary>
        /// A minor group declared directly after 422116, with its units 423100 to 423400 following.
        /// 423000 % 1000 == 0 places it at the minor level.
        /// </summary>
        [Description("Personal Carers and Assistants")]
        PersonalCarersandAssistants = 423000,

        [Description("Aged and Disabled Carers")]
        AgedandDisabledCarers = 423100,
        [Description("Aged or Disabled Carer")]
        AgedorDisabledCarer = 423111,
        [Description("Dental Assistants")]
        DentalAssistants = 423200,
        [Description("Dental Assistant")]
        DentalAssistant = 423211,
        [Description("Nursing Support and Personal Care Workers")]
        NursingSupportandPersonalCareWorkers = 423300,
        [Description("Hospital Orderly")]
        HospitalOrderly = 423311,
        [Description("Nursing Support Worker")]
        NursingSupportWorker = 423312,
        [Description("Personal Care Assistant")]
        PersonalCareAssistant = 423313,
        [Description("Therapy Aide")]
        TherapyAide = 423314,
        [Description("Special Care Workers")]
        SpecialCareWorkers = 423400,
        [Description("Child or Youth Residential Care Assistant")]
        ChildorYouthResidentialCareAssistant = 423411,
        [Description("Hostel Parent")]
        HostelParent = 423412,
        [Description("Refuge Worker")]
        RefugeWorker = 423413,

        /// <summary>
        /// Another SubMajor and Minor pair, 430000 and 431000, whose units run 431100 to 431500 and
        /// then 431900.
        /// </summary>
        [Description("Hospitality Workers")]
        HospitalityWorkersSubMajor = 430000,

        [Description("Hospitality Workers")]
        HospitalityWorkersMinor = 431000,
        [Description("Bar Attendants and Baristas")]
        BarAttendantsandBaristas = 431100,
        [Description("Bar Attendant")]
        BarAttendant = 431111,
        [Description("Barista")]
        Barista = 431112,
        [Description("Cafe Workers")]
        CafeWorkers = 431200,
        [Description("Cafe Worker")]
        CafeWorker = 431211,
        [Description("Gaming Workers")]
        GamingWorkers = 431300,
        [Description("Gaming Worker")]
        GamingWorker = 431311,
        [Description("Hotel Service Managers")]
        HotelServiceManagers = 431400,
        [Description("Hotel Service Manager")]
        HotelServiceManager = 431411,
        [Description("Waiters")]
        Waiters = 431500,
        [Description("Waiter")]
        Waiter = 431511,
        [Description("Other Hospitality Workers")]
        OtherHospitalityWorkers = 431900,
        [Description("Bar Useful or Busser")]
        BarUsefulorBusser = 431911,
        [Description("Doorperson or Luggage Porter")]
        DoorpersonorLuggagePorter = 431912,
        [Description("Hospitality Workers nec")]
        HospitalityWorkersnec = 431999,

        /// <summary>
        /// Sub-major 440000. Its minor groups are 441000 and 442000.
        /// </summary>
        [Description("Protective Service Workers")]
        ProtectiveServiceWorkers = 440000,

        [Description("Defence Force Members, Fire Fighters and Police")]
        DefenceForceMembersFireFightersandPolice = 441000,

        [Description("Defence Force Members - Other Ranks")]
        DefenceForceMembersOtherRanks = 441100,
        [Description("Defence Force Member - Other Ranks")]
        DefenceForceMemberOtherRanks = 441111,
        [Description("Fire and Emergency Workers")]
        FireandEmergencyWorkers = 441200,
        [Description("Emergency Service Worker")]
        EmergencyServiceWorker = 441211,
        [Description("Fire Fighter")]
        FireFighter = 441212,
        /// <summary>
        /// A unit whose label is a single word. 441312 / 100 * 100 = 441300, so both Detective and
        /// Police Officer resolve here.
        /// </summary>
        [Description("Police")]
        Police = 441300,
        [Description("Detective")]
        Detective = 441311,
        [Description("Police Officer")]
        PoliceOfficer = 441312,

        [Description("Prison and Security Officers")]
        PrisonandSecurityOfficers = 442000,

        [Description("Prison Officers")]
        PrisonOfficers = 442100,
        [Description("Prison Officer")]
        PrisonOfficer = 442111,
        [Description("Security Officers and Guards")]
        SecurityOfficersandGuards = 442200,
        [Description("Alarm, Security or Surveillance Monitor")]
        AlarmSecurityorSurveillanceMonitor = 442211,
        [Description("Armoured Car Escort")]
        ArmouredCarEscort = 442212,
        [Description("Crowd Controller")]
        CrowdController = 442213,
        [Description("Private Investigator")]
        PrivateInvestigator = 442214,
        [Description("Retail Loss Prevention Officer")]
        RetailLossPreventionOfficer = 442215,
        [Description("Security Consultant")]
        SecurityConsultant = 442216,
        [Description("Security Officer")]
        SecurityOfficer = 442217,
        [Description("Security Officers and Guards nec")]
        SecurityOfficersandGuardsnec = 442299,

        /// <summary>
        /// Sub-major 450000. Its minor groups are 451000 and 452000.
        /// </summary>
        [Description("Sports and Personal Service Workers")]
        SportsandPersonalServiceWorkers = 450000,

        [Description("Personal Service and Travel Workers")]
        PersonalServiceandTravelWorkers = 451000,

        [Description("Beauty Therapists")]
        BeautyTherapists = 451100,
        [Description("Beauty Therapist")]
        BeautyTherapist = 451111,
        [Description("Driving Instructors")]
        DrivingInstructors = 451200,
        [Description("Driving Instructor")]
        DrivingInstructor = 451211,
        [Description("Funeral Workers")]
        FuneralWorkers = 451300,
        [Description("Funeral Director")]
        FuneralDirector = 451311,
        [Description("Funeral Workers nec")]
        FuneralWorkersnec = 451399,
        [Description("Gallery, Museum and Tour Guides")]
        GalleryMuseumandTourGuides = 451400,
        [Description("Gallery or Museum Guide")]
        GalleryorMuseumGuide = 451411,
        [Description("Tour Guide")]
        TourGuide = 451412,
        [Description("Personal Care Consultants")]
        PersonalCareConsultants = 451500,
        [Description("Natural Remedy Consultant")]
        NaturalRemedyConsultant = 451511,
        [Description("Weight Loss Consultant")]
        WeightLossConsultant = 451512,
        [Description("Tourism and Travel Advisers")]
        TourismandTravelAdvisers = 451600,
        [Description("Tourist Information Officer")]
        TouristInformationOfficer = 451611,
        [Description("Travel Consultant")]
        TravelConsultant = 451612,
        [Description("Travel Attendants")]
        TravelAttendants = 451700,
        [Description("Flight Attendant")]
        FlightAttendant = 451711,
        [Description("Travel Attendants nec")]
        TravelAttendantsnec = 451799,
        /// <summary>
        /// Here the unit digit 8, not 9, holds the "other" unit, so an "other" group cannot be
        /// found by looking for 9 in that position. Its catch-all, 451899, divides to 451800.
        /// </summary>
        [Description("Other Personal Service Workers")]
        OtherPersonalServiceWorkers = 451800,
        [Description("Civil Celebrant")]
        CivilCelebrant = 451811,
        [Description("Hair or Beauty Salon Assistant")]
        HairorBeautySalonAssistant = 451812,
        [Description("Sex Worker or Escort")]
        SexWorkerorEscort = 451813,
        [Description("Body Artist")]
        BodyArtist = 451814,
        [Description("First Aid Trainer")]
        FirstAidTrainer = 451815,
        [Description("Religious Assistant")]
        ReligiousAssistant = 451816,
        [Description("Other Personal Service Workers nec")]
        OtherPersonalServiceWorkersnec = 451899,

        [Description("Sports and Fitness Workers")]
        SportsandFitnessWorkers = 452000,

        [Description("Fitness Instructors")]
        FitnessInstructors = 452100,
        [Description("Fitness Instructor")]
        FitnessInstructor = 452111,
        [Description("Outdoor Adventure Guides")]
        OutdoorAdventureGuides = 452200,
        [Description("Bungy Jump Master")]
        BungyJumpMaster = 452211,
        [Description("Fishing Guide")]
        FishingGuide = 452212,
        [Description("Hunting Guide")]
        HuntingGuide = 452213,
        [Description("Mountain or Glacier Guide")]
        MountainorGlacierGuide = 452214,
        [Description("Outdoor Adventure Instructor")]
        OutdoorAdventureInstructor = 452215,
        [Description("Trekking Guide")]
        TrekkingGuide = 452216,
        [Description("Whitewater Rafting Guide")]
        WhitewaterRaftingGuide = 452217,
        [Description("Outdoor Adventure Guides nec")]
        OutdoorAdventureGuidesnec = 452299,
        [Description("Sports Coaches, Instructors and Officials")]
        SportsCoachesInstructorsandOfficials = 452300,
        [Description("Diving Instructor (Open Water)")]
        DivingInstructorOpenWater = 452311,
        [Description("Gymnastics Coach or Instructor")]
        GymnasticsCoachorInstructor = 452312,
        [Description("Horse Riding Coach or Instructor")]
        HorseRidingCoachorInstructor = 452313,
        [Description("Snowsport Instructor")]
        SnowsportInstructor = 452314,
        [Description("Swimming Coach or Instructor")]
        SwimmingCoachorInstructor = 452315,
        [Description("Tennis Coach")]
        TennisCoach = 452316,
        [Description("Other Sports Coach or Instructor")]
        OtherSportsCoachorInstructor = 452317,
        [Description("Dog or Horse Racing Official")]
        DogorHorseRacingOfficial = 452318,
        /// <summary>
        /// 452318 is followed by 452321, skipping 452319 and 452320. Unit 452300 holds eleven
        /// numbered occupations.
        /// </summary>
        [Description("Sports Development Officer")]
        SportsDevelopmentOfficer = 452321,
        [Description("Sports Umpire")]
        SportsUmpire = 452322,
        [Description("Other Sports Official")]
        OtherSportsOfficial = 452323,
        [Description("Sportspersons")]
        Sportspersons = 452400,
        [Description("Footballer")]
        Footballer = 452411,
        [Description("Golfer")]
        Golfer = 452412,
        [Description("Jockey")]
        Jockey = 452413,
        [Description("Lifeguard")]
        Lifeguard = 452414,
        /// <summary>
        /// 452499 is the highest value in major group 4.
        /// </summary>
        [Description("Sportspersons nec")]
        Sportspersonsnec = 452499,

        #endregion

        #region "Major Group 5 - Clerical and Administrative Workers"

        /// <summary>
        /// Major group 5. Its sub-majors run 510000 to 560000 and then 590000.
        /// </summary>
        [Description("CLERICAL AND ADMINISTRATIVE WORKERS")]
        Clericalandadministrativeworkers = 500000,

        [Description("Office Managers and Program Administrators")]
        OfficeManagersandProgramAdministrators = 510000,

        /// <summary>
        /// The Minor and Unit pair 511000 and 511100, which share one label. Both occupations below
        /// them divide to 511100.
        /// </summary>
        [Description("Contract, Program and Project Administrators")]
        ContractProgramandProjectAdministratorsMinor = 511000,
        [Description("Contract, Program and Project Administrators")]
        ContractProgramandProjectAdministratorsUnit = 511100,
        [Description("Contract Administrator")]
        ContractAdministrator = 511111,
        [Description("Program or Project Administrator")]
        ProgramorProjectAdministrator = 511112,
        [Description("Office and Practice Managers")]
        OfficeandPracticeManagers = 512000,

        [Description("Office Managers")]
        OfficeManagers = 512100,
        [Description("Office Manager")]
        OfficeManager = 512111,
        [Description("Practice Managers")]
        PracticeManagers = 512200,
        [Description("Health Practice Manager")]
        HealthPracticeManager = 512211,
        [Description("Practice Managers nec")]
        PracticeManagersnec = 512299,

        /// <summary>
        /// Another SubMajor and Minor pair, 520000 and 521000. Its units are 521100 and 521200.
        /// </summary>
        [Description("Personal Assistants and Secretaries")]
        PersonalAssistantsandSecretariesSubMajor = 520000,

        [Description("Personal Assistants and Secretaries")]
        PersonalAssistantsandSecretariesMinor = 521000,
        [Description("Personal Assistants")]
        PersonalAssistants = 521100,
        [Description("Personal Assistant")]
        PersonalAssistant = 521111,
        [Description("Secretaries")]
        Secretaries = 521200,
        [Description("Secretary (General)")]
        SecretaryGeneral = 521211,
        [Description("Legal Secretary")]
        LegalSecretary = 521212,

        /// <summary>
        /// Sub-major 530000. Both of its minor groups share their labels with their single units.
        /// </summary>
        [Description("General Clerical Workers")]
        GeneralClericalWorkers = 530000,

        [Description("General Clerks")]
        GeneralClerksMinor = 531000,
        [Description("General Clerks")]
        GeneralClerksUnit = 531100,
        [Description("General Clerk")]
        GeneralClerk = 531111,
        [Description("Keyboard Operators")]
        KeyboardOperatorsMinor = 532000,
        [Description("Keyboard Operators")]
        KeyboardOperatorsUnit = 532100,
        [Description("Data Entry Operator")]
        DataEntryOperator = 532111,
        [Description("Machine Shorthand Reporter")]
        MachineShorthandReporter = 532112,
        [Description("Word Processing Operator")]
        WordProcessingOperator = 532113,

        [Description("Inquiry Clerks and Receptionists")]
        InquiryClerksandReceptionists = 540000,

        [Description("Call or Contact Centre Information Clerks")]
        CallorContactCentreInformationClerks = 541000,

        [Description("Call or Contact Centre Workers")]
        CallorContactCentreWorkers = 541100,
        [Description("Call or Contact Centre Team Leader")]
        CallorContactCentreTeamLeader = 541111,
        [Description("Call or Contact Centre Operator")]
        CallorContactCentreOperator = 541112,
        [Description("Inquiry Clerks")]
        InquiryClerks = 541200,
        [Description("Inquiry Clerk")]
        InquiryClerk = 541211,
        [Description("Receptionists")]
        ReceptionistsMinor = 542000,
        [Description("Receptionists")]
        ReceptionistsUnit = 542100,
        [Description("Receptionist (General)")]
        ReceptionistGeneral = 542111,
        [Description("Admissions Clerk")]
        AdmissionsClerk = 542112,
        [Description("Hotel or Motel Receptionist")]
        HotelorMotelReceptionist = 542113,
        [Description("Medical Receptionist")]
        MedicalReceptionist = 542114,

        /// <summary>
        /// Sub-major 550000. Its minor groups are 551000 and 552000.
        /// </summary>
        [Description("Numerical Clerks")]
        NumericalClerks = 550000,

        [Description("Accounting Clerks and Bookkeepers")]
        AccountingClerksandBookkeepers = 551000,

        [Description("Accounting Clerks")]
        AccountingClerks = 551100,
        [Description("Accounts Clerk")]
        AccountsClerk = 551111,
        [Description("Cost Clerk")]
        CostClerk = 551112,
        [Description("Bookkeepers")]
        Bookkeepers = 551200,
        [Description("Bookkeeper")]
        Bookkeeper = 551211,
        [Description("Payroll Clerks")]
        PayrollClerks = 551300,
        [Description("Payroll Clerk")]
        PayrollClerk = 551311,
        [Description("Financial and Insurance Clerks")]
        FinancialandInsuranceClerks = 552000,

        [Description("Bank Workers")]
        BankWorkers = 552100,
        [Description("Bank Worker")]
        BankWorker = 552111,
        [Description("Credit and Loans Officers (Aus) / Finance Clerks (NZ)")]
        CreditandLoansOfficersAusFinanceClerksNz = 552200,
        [Description("Credit or Loans Officer (Aus) / Finance Clerk (NZ)")]
        CreditorLoansOfficerAusFinanceClerkNz = 552211,
        [Description("Insurance, Money Market and Statistical Clerks")]
        InsuranceMoneyMarketandStatisticalClerks = 552300,
        [Description("Bookmaker")]
        Bookmaker = 552311,
        [Description("Insurance Consultant")]
        InsuranceConsultant = 552312,
        [Description("Money Market Clerk")]
        MoneyMarketClerk = 552313,
        [Description("Statistical Clerk")]
        StatisticalClerk = 552314,

        /// <summary>
        /// The SubMajor and Minor pair 560000 and 561000. Its units run 561100 to 561600 and then
        /// 561900.
        /// </summary>
        [Description("Clerical and Office Support Workers")]
        ClericalandOfficeSupportWorkersSubMajor = 560000,

        [Description("Clerical and Office Support Workers")]
        ClericalandOfficeSupportWorkersMinor = 561000,

        [Description("Betting Clerks")]
        BettingClerks = 561100,
        [Description("Betting Agency Counter Clerk")]
        BettingAgencyCounterClerk = 561111,
        [Description("Bookmaker's Clerk")]
        BookmakersClerk = 561112,
        [Description("Telephone Betting Clerk")]
        TelephoneBettingClerk = 561113,
        [Description("Betting Clerks nec")]
        BettingClerksnec = 561199,
        [Description("Couriers and Postal Deliverers")]
        CouriersandPostalDeliverers = 561200,
        [Description("Courier")]
        Courier = 561211,
        [Description("Postal Delivery Officer")]
        PostalDeliveryOfficer = 561212,
        [Description("Filing and Registry Clerks")]
        FilingandRegistryClerks = 561300,
        [Description("Filing or Registry Clerk")]
        FilingorRegistryClerk = 561311,
        [Description("Mail Sorters")]
        MailSorters = 561400,
        [Description("Mail Clerk")]
        MailClerk = 561411,
        [Description("Postal Sorting Officer")]
        PostalSortingOfficer = 561412,
        [Description("Survey Interviewers")]
        SurveyInterviewers = 561500,
        [Description("Survey Interviewer")]
        SurveyInterviewer = 561511,
        [Description("Switchboard Operators")]
        SwitchboardOperators = 561600,
        [Description("Switchboard Operator")]
        SwitchboardOperator = 561611,
        [Description("Other Clerical and Office Support Workers")]
        OtherClericalandOfficeSupportWorkers = 561900,
        [Description("Classified Advertising Clerk")]
        ClassifiedAdvertisingClerk = 561911,
        [Description("Meter Reader")]
        MeterReader = 561912,
        [Description("Parking Inspector")]
        ParkingInspector = 561913,
        [Description("Clerical and Office Support Workers nec")]
        ClericalandOfficeSupportWorkersnec = 561999,

        /// <summary>
        /// Sub-major digit 9 in major 5, so no member lies from 570000 to 589999.
        /// </summary>
        [Description("Other Clerical and Administrative Workers")]
        OtherClericalandAdministrativeWorkers = 590000,

        [Description("Logistics Clerks")]
        LogisticsClerks = 591000,

        [Description("Purchasing and Supply Logistics Clerks")]
        PurchasingandSupplyLogisticsClerks = 591100,
        /// <summary>
        /// The first declared child of unit 591100 is 591112, and 591114 is also absent. Membership
        /// rests only on declared values that divide to 591100.
        /// </summary>
        [Description("Production Clerk")]
        ProductionClerk = 591112,
        [Description("Purchasing Officer")]
        PurchasingOfficer = 591113,
        [Description("Stock Clerk")]
        StockClerk = 591115,
        [Description("Warehouse Administrator")]
        WarehouseAdministrator = 591116,
        [Description("Order Clerk")]
        OrderClerk = 591117,
        [Description("Transport and Despatch Clerks")]
        TransportandDespatchClerks = 591200,
        [Description("Despatching and Receiving Clerk")]
        DespatchingandReceivingClerk = 591211,
        [Description("Import-Export Clerk")]
        ImportExportClerk = 591212,
        [Description("Miscellaneous Clerical and Administrative Workers")]
        MiscellaneousClericalandAdministrativeWorkers = 599000,

        [Description("Conveyancers and Legal Executives")]
        ConveyancersandLegalExecutives = 599100,
        [Description("Conveyancer")]
        Conveyancer = 599111,
        [Description("Legal Executive")]
        LegalExecutive = 599112,
        [Description("Court and Legal Clerks")]
        CourtandLegalClerks = 599200,
        [Description("Clerk of Court")]
        ClerkofCourt = 599211,
        [Description("Court Bailiff or Sheriff")]
        CourtBailifforSheriff = 599212,
        [Description("Court Orderly")]
        CourtOrderly = 599213,
        [Description("Law Clerk")]
        LawClerk = 599214,
        [Description("Trust Officer")]
        TrustOfficer = 599215,
        [Description("Debt Collectors")]
        DebtCollectors = 599300,
        [Description("Debt Collector")]
        DebtCollector = 599311,
        [Description("Human Resource Clerks")]
        HumanResourceClerks = 599400,
        [Description("Human Resource Clerk")]
        HumanResourceClerk = 599411,

        /// <summary>
        /// A unit, since 599500 % 1000 != 0, even though a blank line sets it apart like a group
        /// header. Its occupations run 599511 to 599518, then 599521 after the usual skip.
        /// </summary>
        [Description("Inspectors and Regulatory Officers")]
        InspectorsandRegulatoryOfficers = 599500,

        [Description("Customs Officer")]
        CustomsOfficer = 599511,
        [Description("Immigration Officer")]
        ImmigrationOfficer = 599512,
        [Description("Motor Vehicle Licence Examiner")]
        MotorVehicleLicenceExaminer = 599513,
        [Description("Noxious Weeds and Pest Inspector")]
        NoxiousWeedsandPestInspector = 599514,
        [Description("Social Security Assessor")]
        SocialSecurityAssessor = 599515,
        [Description("Taxation Inspector")]
        TaxationInspector = 599516,
        [Description("Train Examiner")]
        TrainExaminer = 599517,
        [Description("Transport Operations Inspector")]
        TransportOperationsInspector = 599518,
        [Description("Water Inspector")]
        WaterInspector = 599521,
        [Description("Inspectors and Regulatory Officers nec")]
        InspectorsandRegulatoryOfficersnec = 599599,

        [Description("Insurance Investigators, Loss Adjusters and Risk Surveyors")]
        InsuranceInvestigatorsLossAdjustersandRiskSurveyors = 599600,

        [Description("Insurance Investigator")]
        InsuranceInvestigator = 599611,
        [Description("Insurance Loss Adjuster")]
        InsuranceLossAdjuster = 599612,
        [Description("Insurance Risk Surveyor")]
        InsuranceRiskSurveyor = 599613,

        [Description("Library Assistants")]
        LibraryAssistants = 599700,

        [Description("Library Assistant")]
        LibraryAssistant = 599711,

        [Description("Other Miscellaneous Clerical and Administrative Workers")]
        OtherMiscellaneousClericalandAdministrativeWorkers = 599900,

        [Description("Production Assistant (Film, Television, Radio or Stage)")]
        ProductionAssistantFilmTelevisionRadioorStage = 599912,
        [Description("Proof Reader")]
        ProofReader = 599913,
        [Description("Radio Despatcher")]
        RadioDespatcher = 599914,
        [Description("Clinical Coder")]
        ClinicalCoder = 599915,
        [Description("Facilities Administrator")]
        FacilitiesAdministrator = 599916,
        /// <summary>
        /// 599999 closes major group 5, and it divides to unit 599900.
        /// </summary>
        [Description("Clerical and Administrative Workers nec")]
        ClericalandAdministrativeWorkersnec = 599999,
        #endregion

        #region "Major Group 6 - Sales Workers"

        /// <summary>
        /// Major group 6. Its sub-majors are 610000, 620000 and 630000.
        /// </summary>
        [Description("SALES WORKERS")]
        Salesworkers = 600000,

        [Description("Sales Representatives and Agents")]
        SalesRepresentativesandAgents = 610000,

        [Description("Insurance Agents and Sales Representatives")]
        InsuranceAgentsandSalesRepresentatives = 611000,

        [Description("Auctioneers, and Stock and Station Agents")]
        AuctioneersandStockandStationAgents = 611100,
        [Description("Auctioneer")]
        Auctioneer = 611111,
        [Description("Stock and Station Agent")]
        StockandStationAgent = 611112,
        [Description("Insurance Agents")]
        InsuranceAgents = 611200,
        [Description("Insurance Agent")]
        InsuranceAgent = 611211,
        [Description("Sales Representatives")]
        SalesRepresentatives = 611300,
        [Description("Sales Representative (Building and Plumbing Supplies)")]
        SalesRepresentativeBuildingandPlumbingSupplies = 611311,
        [Description("Sales Representative (Business Services)")]
        SalesRepresentativeBusinessServices = 611312,
        [Description("Sales Representative (Motor Vehicle Parts and Accessories)")]
        SalesRepresentativeMotorVehiclePartsandAccessories = 611313,
        [Description("Sales Representative (Personal and Household Goods)")]
        SalesRepresentativePersonalandHouseholdGoods = 611314,
        [Description("Sales Representatives nec")]
        SalesRepresentativesnec = 611399,

        /// <summary>
        /// The Minor and Unit pair 612000 and 612100, with five occupations below the unit.
        /// </summary>
        [Description("Real Estate Sales Agents")]
        RealEstateSalesAgentsMinor = 612000,

        [Description("Real Estate Sales Agents")]
        RealEstateSalesAgentsUnit = 612100,
        [Description("Business Broker")]
        BusinessBroker = 612111,
        [Description("Property Manager")]
        PropertyManager = 612112,
        [Description("Real Estate Agency Principal")]
        RealEstateAgencyPrincipal = 612113,
        [Description("Real Estate Agent")]
        RealEstateAgent = 612114,
        [Description("Real Estate Representative")]
        RealEstateRepresentative = 612115,

        /// <summary>
        /// The SubMajor and Minor pair 620000 and 621000. Its units run 621100 to 621700 and then
        /// 621900.
        /// </summary>
        [Description("Sales Assistants and Salespersons")]
        SalesAssistantsandSalespersonsSubMajor = 620000,

        [Description("Sales Assistants and Salespersons")]
        SalesAssistantsandSalespersonsMinor = 621000,
        [Description("Sales Assistants (General)")]
        SalesAssistantsGeneral = 621100,
        [Description("Sales Assistant (General)")]
        SalesAssistantGeneral = 621111,
        [Description("ICT Sales Assistants")]
        IctSalesAssistants = 621200,
        [Description("ICT Sales Assistant")]
        IctSalesAssistant = 621211,
        [Description("Motor Vehicle and Vehicle Parts Salespersons")]
        MotorVehicleandVehiclePartsSalespersons = 621300,
        [Description("Motor Vehicle or Caravan Salesperson")]
        MotorVehicleorCaravanSalesperson = 621311,
        [Description("Motor Vehicle Parts Interpreter")]
        MotorVehiclePartsInterpreter = 621312,
        [Description("Pharmacy Sales Assistants")]
        PharmacySalesAssistants = 621400,
        [Description("Pharmacy Sales Assistant")]
        PharmacySalesAssistant = 621411,
        [Description("Retail Supervisors")]
        RetailSupervisors = 621500,
        [Description("Retail Supervisor")]
        RetailSupervisor = 621511,
        [Description("Service Station Attendants")]
        ServiceStationAttendants = 621600,
        [Description("Service Station Attendant")]
        ServiceStationAttendant = 621611,
        [Description("Street Vendors and Related Salespersons")]
        StreetVendorsandRelatedSalespersons = 621700,
        [Description("Cash Van Salesperson")]
        CashVanSalesperson = 621711,
        [Description("Door-to-door Salesperson")]
        DoortodoorSalesperson = 621712,
        [Description("Street Vendor")]
        StreetVendor = 621713,
        [Description("Other Sales Assistants and Salespersons")]
        OtherSalesAssistantsandSalespersons = 621900,
        [Description("Materials Recycler")]
        MaterialsRecycler = 621911,
        [Description("Rental Salesperson")]
        RentalSalesperson = 621912,
        [Description("Sales Assistants and Salespersons nec")]
        SalesAssistantsandSalespersonsnec = 621999,

        /// <summary>
        /// Sub-major 630000. Its minor groups are 631000 and 639000.
        /// </summary>
        [Description("Sales Support Workers")]
        SalesSupportWorkers = 630000,

        /// <summary>
        /// By its digits, 631000 is a minor group under 630000: it ends in 000 but not 0000. The
        /// next member, 631100, is the unit that 631111 and 631112 divide down to.
        /// </summary>
        [Description("Checkout Operators and Office Cashiers")]
        CheckoutOperatorsandOfficeCashiersSubMajor = 631000,

        [Description("Checkout Operators and Office Cashiers")]
        CheckoutOperatorsandOfficeCashiersMinor = 631100,
        [Description("Checkout Operator")]
        CheckoutOperator = 631111,
        [Description("Office Cashier")]
        OfficeCashier = 631112,
        /// <summary>
        /// Minor group 639000, with units 639100 to 639500 and 639900.
        /// </summary>
        [Description("Miscellaneous Sales Support Workers")]
        MiscellaneousSalesSupportWorkers = 639000,

        [Description("Models and Sales Demonstrators")]
        ModelsandSalesDemonstrators = 639100,
        [Description("Model")]
        Model = 639111,
        [Description("Sales Demonstrator")]
        SalesDemonstrator = 639112,
        [Description("Retail and Wool Buyers")]
        RetailandWoolBuyers = 639200,
        [Description("Retail Buyer")]
        RetailBuyer = 639211,
        [Description("Wool Buyer")]
        WoolBuyer = 639212,
        [Description("Telemarketers")]
        Telemarketers = 639300,
        [Description("Telemarketer")]
        Telemarketer = 639311,
        [Description("Ticket Salespersons")]
        TicketSalespersons = 639400,
        [Description("Ticket Seller")]
        TicketSeller = 639411,
        [Description("Transport Conductor")]
        TransportConductor = 639412,
        [Description("Visual Merchandisers")]
        VisualMerchandisers = 639500,
        [Description("Visual Merchandiser")]
        VisualMerchandiser = 639511,
        [Description("Other Sales Support Workers")]
        OtherSalesSupportWorkers = 639900,
        [Description("Other Sales Support Worker")]
        OtherSalesSupportWorker = 639911,

        #endregion

        #region "Major Group 7 - Machinery Operators and Drivers"

        /// <summary>
        /// Major group 7. Its sub-majors run 710000 to 740000.
        /// </summary>
        [Description("MACHINERY OPERATORS AND DRIVERS")]
        Machineryoperatorsanddrivers = 700000,

        [Description("Machine and Stationary Plant Operators")]
        MachineandStationaryPlantOperators = 710000,

        [Description("Machine Operators")]
        MachineOperators = 711000,

        [Description("Clay, Concrete, Glass and Stone Processing Machine Operators")]
        ClayConcreteGlassandStoneProcessingMachineOperators = 711100,
        [Description("Clay Products Machine Operator")]
        ClayProductsMachineOperator = 711111,
        [Description("Concrete Products Machine Operator")]
        ConcreteProductsMachineOperator = 711112,
        [Description("Glass Production Machine Operator")]
        GlassProductionMachineOperator = 711113,
        [Description("Stone Processing Machine Operator")]
        StoneProcessingMachineOperator = 711114,
        [Description("Clay, Concrete, Glass and Stone Processing Machine Operators nec")]
        ClayConcreteGlassandStoneProcessingMachineOperatorsnec = 711199,
        [Description("Industrial Spraypainters")]
        IndustrialSpraypainters = 711200,
        [Description("Industrial Spraypainter")]
        IndustrialSpraypainter = 711211,
        [Description("Paper and Wood Processing Machine Operators")]
        PaperandWoodProcessingMachineOperators = 711300,
        [Description("Paper Products Machine Operator")]
        PaperProductsMachineOperator = 711311,
        /// <summary>
        /// 711311 is followed by 711313, so 711312 is not a member of unit 711300.
        /// </summary>
        [Description("Sawmilling Operator")]
        SawmillingOperator = 711313,
        [Description("Other Wood Processing Machine Operator")]
        OtherWoodProcessingMachineOperator = 711314,
        [Description("Photographic Developers and Printers")]
        PhotographicDevelopersandPrinters = 711400,
        [Description("Photographic Developer and Printer")]
        PhotographicDeveloperandPrinter = 711411,
        [Description("Plastics and Rubber Production Machine Operators")]
        PlasticsandRubberProductionMachineOperators = 711500,
        [Description("Plastic Cablemaking Machine Operator")]
        PlasticCablemakingMachineOperator = 711511,
        [Description("Plastic Compounding and Reclamation Machine Operator")]
        PlasticCompoundingandReclamationMachineOperator = 711512,
        [Description("Plastics Fabricator or Welder")]
        PlasticsFabricatororWelder = 711513,
        [Description("Plastics Production Machine Operator (General)")]
        PlasticsProductionMachineOperatorGeneral = 711514,
        [Description("Reinforced Plastic and Composite Production Worker")]
        ReinforcedPlasticandCompositeProductionWorker = 711515,
        [Description("Rubber Production Machine Operator")]
        RubberProductionMachineOperator = 711516,
        [Description("Plastics and Rubber Production Machine Operators nec")]
        PlasticsandRubberProductionMachineOperatorsnec = 711599,
        [Description("Sewing Machinists")]
        SewingMachinists = 711600,
        [Description("Sewing Machinist")]
        SewingMachinist = 711611,
        [Description("Textile and Footwear Production Machine Operators")]
        TextileandFootwearProductionMachineOperators = 711700,
        [Description("Footwear Production Machine Operator")]
        FootwearProductionMachineOperator = 711711,
        [Description("Hide and Skin Processing Machine Operator")]
        HideandSkinProcessingMachineOperator = 711712,
        [Description("Knitting Machine Operator")]
        KnittingMachineOperator = 711713,
        [Description("Textile Dyeing and Finishing Machine Operator")]
        TextileDyeingandFinishingMachineOperator = 711714,
        [Description("Weaving Machine Operator")]
        WeavingMachineOperator = 711715,
        [Description("Yarn Carding and Spinning Machine Operator")]
        YarnCardingandSpinningMachineOperator = 711716,
        [Description("Textile and Footwear Production Machine Operators nec")]
        TextileandFootwearProductionMachineOperatorsnec = 711799,
        [Description("Other Machine Operators")]
        OtherMachineOperators = 711900,
        [Description("Chemical Production Machine Operator")]
        ChemicalProductionMachineOperator = 711911,
        [Description("Motion Picture Projectionist")]
        MotionPictureProjectionist = 711912,
        [Description("Sand Blaster")]
        SandBlaster = 711913,
        [Description("Sterilisation Technician")]
        SterilisationTechnician = 711914,
        [Description("Machine Operators nec")]
        MachineOperatorsnec = 711999,

        /// <summary>
        /// Minor group 712000. Its units are 712100 to 712300 and 712900.
        /// </summary>
        [Description("Stationary Plant Operators")]
        StationaryPlantOperators = 712000,

        [Description("Crane, Hoist and Lift Operators")]
        CraneHoistandLiftOperators = 712100,
        [Description("Crane, Hoist or Lift Operator")]
        CraneHoistorLiftOperator = 712111,
        [Description("Drillers, Miners and Shot Firers")]
        DrillersMinersandShotFirers = 712200,
        [Description("Driller")]
        Driller = 712211,
        [Description("Miner")]
        Miner = 712212,
        [Description("Shot Firer")]
        ShotFirer = 712213,
        [Description("Engineering Production Workers")]
        EngineeringProductionWorkers = 712300,
        [Description("Engineering Production Worker")]
        EngineeringProductionWorker = 712311,
        [Description("Other Stationary Plant Operators")]
        OtherStationaryPlantOperators = 712900,
        [Description("Boiler or Engine Operator")]
        BoilerorEngineOperator = 712911,
        [Description("Bulk Materials Handling Plant Operator")]
        BulkMaterialsHandlingPlantOperator = 712912,
        [Description("Cement Production Plant Operator")]
        CementProductionPlantOperator = 712913,
        [Description("Concrete Batching Plant Operator")]
        ConcreteBatchingPlantOperator = 712914,
        [Description("Concrete Pump Operator")]
        ConcretePumpOperator = 712915,
        [Description("Paper and Pulp Mill Operator")]
        PaperandPulpMillOperator = 712916,
        [Description("Railway Signal Operator")]
        RailwaySignalOperator = 712917,
        [Description("Train Controller")]
        TrainController = 712918,
        /// <summary>
        /// The Other Stationary Plant Operators unit skips from 712918 to 712921. Its catch-all,
        /// 712999, divides to 712900.
        /// </summary>
        [Description("Waste Water or Water Plant Operator")]
        WasteWaterorWaterPlantOperator = 712921,
        [Description("Weighbridge Operator")]
        WeighbridgeOperator = 712922,
        [Description("Stationary Plant Operators nec")]
        StationaryPlantOperatorsnec = 712999,

        /// <summary>
        /// The SubMajor and Minor pair 720000 and 721000, whose units run 721100 to 721300 and
        /// 721900.
        /// </summary>
        [Description("Mobile Plant Operators")]
        MobilePlantOperatorsSubMajor = 720000,

        [Description("Mobile Plant Operators")]
        MobilePlantOperatorsMinor = 721000,
        [Description("Agricultural, Forestry and Horticultural Plant Operators")]
        AgriculturalForestryandHorticulturalPlantOperators = 721100,
        [Description("Agricultural and Horticultural Mobile Plant Operator")]
        AgriculturalandHorticulturalMobilePlantOperator = 721111,
        [Description("Logging Plant Operator")]
        LoggingPlantOperator = 721112,
        [Description("Earthmoving Plant Operators")]
        EarthmovingPlantOperators = 721200,
        [Description("Earthmoving Plant Operator (General)")]
        EarthmovingPlantOperatorGeneral = 721211,
        [Description("Backhoe Operator")]
        BackhoeOperator = 721212,
        [Description("Bulldozer Operator")]
        BulldozerOperator = 721213,
        [Description("Excavator Operator")]
        ExcavatorOperator = 721214,
        [Description("Grader Operator")]
        GraderOperator = 721215,
        [Description("Loader Operator")]
        LoaderOperator = 721216,
        [Description("Forklift Drivers")]
        ForkliftDrivers = 721300,
        [Description("Forklift Driver")]
        ForkliftDriver = 721311,
        [Description("Other Mobile Plant Operators")]
        OtherMobilePlantOperators = 721900,
        [Description("Aircraft Baggage Handler and Airline Ground Crew")]
        AircraftBaggageHandlerandAirlineGroundCrew = 721911,
        [Description("Linemarker")]
        Linemarker = 721912,
        [Description("Paving Plant Operator")]
        PavingPlantOperator = 721913,
        [Description("Railway Track Plant Operator")]
        RailwayTrackPlantOperator = 721914,
        [Description("Road Roller Operator")]
        RoadRollerOperator = 721915,
        [Description("Streetsweeper Operator")]
        StreetsweeperOperator = 721916,
        [Description("Mobile Plant Operators nec")]
        MobilePlantOperatorsnec = 721999,

        /// <summary>
        /// Sub-major 730000. Its minor groups run 731000 to 733000.
        /// </summary>
        [Description("Road and Rail Drivers")]
        RoadandRailDrivers = 730000,

        [Description("Automobile, Bus and Rail Drivers")]
        AutomobileBusandRailDrivers = 731000,

        [Description("Automobile Drivers")]
        AutomobileDrivers = 731100,
        [Description("Chauffeur")]
        Chauffeur = 731111,
        [Description("Taxi Driver")]
        TaxiDriver = 731112,
        [Description("Automobile Drivers nec")]
        AutomobileDriversnec = 731199,
        [Description("Bus and Coach Drivers")]
        BusandCoachDrivers = 731200,
        [Description("Bus Driver")]
        BusDriver = 731211,
        [Description("Charter and Tour Bus Driver")]
        CharterandTourBusDriver = 731212,
        [Description("Passenger Coach Driver")]
        PassengerCoachDriver = 731213,
        [Description("Train and Tram Drivers")]
        TrainandTramDrivers = 731300,
        [Description("Train Driver")]
        TrainDriver = 731311,
        [Description("Tram Driver")]
        TramDriver = 731312,

        /// <summary>
        /// The Minor and Unit pair 732000 and 732100. The unit has a single occupation, 732111.
        /// </summary>
        [Description("Delivery Drivers")]
        DeliveryDriversMinor = 732000,

        [Description("Delivery Drivers")]
        DeliveryDriversUnit = 732100,
        [Description("Delivery Driver")]
        DeliveryDriver = 732111,

        [Description("Truck Drivers")]
        TruckDriversMinor = 733000,

        [Description("Truck Drivers")]
        TruckDriversUnit = 733100,
        [Description("Truck Driver (General)")]
        TruckDriverGeneral = 733111,
        [Description("Aircraft Refueller")]
        AircraftRefueller = 733112,
        [Description("Furniture Removalist")]
        FurnitureRemovalist = 733113,
        [Description("Tanker Driver")]
        TankerDriver = 733114,
        [Description("Tow Truck Driver")]
        TowTruckDriver = 733115,

        /// <summary>
        /// Three members share the label Storepersons, so the SubMajor, Minor and Unit suffixes are
        /// needed. Tracing the one occupation: 741111 / 100 * 100 = 741100, / 1000 * 1000 = 741000,
        /// and / 10000 * 10000 = 740000, giving three levels with identical text.
        /// </summary>
        [Description("Storepersons")]
        StorepersonsSubMajor = 740000,

        [Description("Storepersons")]
        StorepersonsMinor = 741000,

        [Description("Storepersons")]
        StorepersonsUnit = 741100,
        [Description("Storeperson")]
        Storeperson = 741111,

        #endregion

        #region "Major Group 8 - Labourers"

        /// <summary>
        /// Major group 8. Its sub-majors run 810000 to 850000 and then 890000.
        /// </summary>
        [Description("LABOURERS")]
        Labourers = 800000,

        /// <summary>
        /// The SubMajor and Minor pair 810000 and 811000. Its units run 811100 to 811600.
        /// </summary>
        [Description("Cleaners and Laundry Workers")]
        CleanersandLaundryWorkersSubMajor = 810000,

        [Description("Cleaners and Laundry Workers")]
        CleanersandLaundryWorkersMinor = 811000,
        [Description("Car Detailers")]
        CarDetailers = 811100,
        [Description("Car Detailer")]
        CarDetailer = 811111,
        [Description("Commercial Cleaners")]
        CommercialCleaners = 811200,
        [Description("Commercial Cleaner")]
        CommercialCleaner = 811211,
        [Description("Domestic Cleaners")]
        DomesticCleaners = 811300,
        [Description("Domestic Cleaner")]
        DomesticCleaner = 811311,
        [Description("Housekeepers")]
        Housekeepers = 811400,
        [Description("Commercial Housekeeper")]
        CommercialHousekeeper = 811411,
        [Description("Domestic Housekeeper")]
        DomesticHousekeeper = 811412,
        [Description("Laundry Workers")]
        LaundryWorkers = 811500,
        [Description("Laundry Worker (General)")]
        LaundryWorkerGeneral = 811511,
        [Description("Drycleaner")]
        Drycleaner = 811512,
        [Description("Ironer or Presser")]
        IronerorPresser = 811513,
        [Description("Other Cleaners")]
        OtherCleaners = 811600,
        [Description("Carpet Cleaner")]
        CarpetCleaner = 811611,
        [Description("Window Cleaner")]
        WindowCleaner = 811612,
        [Description("Cleaners nec")]
        Cleanersnec = 811699,

        /// <summary>
        /// The SubMajor and Minor pair 820000 and 821000. Its units run 821100 to 821700 and
        /// 821900.
        /// </summary>
        [Description("Construction and Mining Labourers")]
        ConstructionandMiningLabourersSubMajor = 820000,

        [Description("Construction and Mining Labourers")]
        ConstructionandMiningLabourersMinor = 821000,

        [Description("Building and Plumbing Labourers")]
        BuildingandPlumbingLabourers = 821100,
        [Description("Builder's Labourer")]
        BuildersLabourer = 821111,
        [Description("Drainage, Sewerage and Stormwater Labourer")]
        DrainageSewerageandStormwaterLabourer = 821112,
        [Description("Earthmoving Labourer")]
        EarthmovingLabourer = 821113,
        [Description("Plumber's Assistant")]
        PlumbersAssistant = 821114,
        [Description("Concreters")]
        Concreters = 821200,
        [Description("Concreter")]
        Concreter = 821211,
        [Description("Fencers")]
        Fencers = 821300,
        [Description("Fencer")]
        Fencer = 821311,
        [Description("Insulation and Home Improvement Installers")]
        InsulationandHomeImprovementInstallers = 821400,
        [Description("Building Insulation Installer")]
        BuildingInsulationInstaller = 821411,
        [Description("Home Improvement Installer")]
        HomeImprovementInstaller = 821412,
        [Description("Paving and Surfacing Labourers")]
        PavingandSurfacingLabourers = 821500,
        [Description("Paving and Surfacing Labourer")]
        PavingandSurfacingLabourer = 821511,
        [Description("Railway Track Workers")]
        RailwayTrackWorkers = 821600,
        [Description("Railway Track Worker")]
        RailwayTrackWorker = 821611,
        [Description("Structural Steel Construction Workers")]
        StructuralSteelConstructionWorkers = 821700,
        [Description("Construction Rigger")]
        ConstructionRigger = 821711,
        [Description("Scaffolder")]
        Scaffolder = 821712,
        [Description("Steel Fixer")]
        SteelFixer = 821713,
        [Description("Structural Steel Erector")]
        StructuralSteelErector = 821714,
        [Description("Other Construction and Mining Labourers")]
        OtherConstructionandMiningLabourers = 821900,
        [Description("Crane Chaser")]
        CraneChaser = 821911,
        [Description("Driller's Assistant")]
        DrillersAssistant = 821912,
        [Description("Lagger")]
        Lagger = 821913,
        [Description("Mining Support Worker")]
        MiningSupportWorker = 821914,
        [Description("Surveyor's Assistant")]
        SurveyorsAssistant = 821915,

        /// <summary>
        /// Sub-major 830000. Its minor groups are 831000, 832000 and 839000.
        /// </summary>
        [Description("Factory Process Workers")]
        FactoryProcessWorkers = 830000,

        [Description("Food Process Workers")]
        FoodProcessWorkers = 831000,

        [Description("Food and Drink Factory Workers")]
        FoodandDrinkFactoryWorkers = 831100,
        [Description("Baking Factory Worker")]
        BakingFactoryWorker = 831111,
        [Description("Brewery Worker")]
        BreweryWorker = 831112,
        [Description("Confectionery Maker")]
        ConfectioneryMaker = 831113,
        [Description("Dairy Products Maker")]
        DairyProductsMaker = 831114,
        [Description("Fruit and Vegetable Factory Worker")]
        FruitandVegetableFactoryWorker = 831115,
        [Description("Grain Mill Worker")]
        GrainMillWorker = 831116,
        [Description("Sugar Mill Worker")]
        SugarMillWorker = 831117,
        [Description("Winery Cellar Hand")]
        WineryCellarHand = 831118,
        [Description("Food and Drink Factory Workers nec")]
        FoodandDrinkFactoryWorkersnec = 831199,
        [Description("Meat Boners and Slicers, and Slaughterers")]
        MeatBonersandSlicersandSlaughterers = 831200,
        [Description("Meat Boner and Slicer")]
        MeatBonerandSlicer = 831211,
        [Description("Slaughterer")]
        Slaughterer = 831212,
        [Description("Meat, Poultry and Seafood Process Workers")]
        MeatPoultryandSeafoodProcessWorkers = 831300,
        [Description("Meat Process Worker")]
        MeatProcessWorker = 831311,
        [Description("Poultry Process Worker")]
        PoultryProcessWorker = 831312,
        [Description("Seafood Process Worker")]
        SeafoodProcessWorker = 831313,

        [Description("Packers and Product Assemblers")]
        PackersandProductAssemblers = 832000,

        [Description("Packers")]
        Packers = 832100,
        [Description("Chocolate Packer")]
        ChocolatePacker = 832111,
        [Description("Container Filler")]
        ContainerFiller = 832112,
        [Description("Fruit and Vegetable Packer")]
        FruitandVegetablePacker = 832113,
        [Description("Meat Packer")]
        MeatPacker = 832114,
        [Description("Seafood Packer")]
        SeafoodPacker = 832115,
        [Description("Packers nec")]
        Packersnec = 832199,
        [Description("Product Assemblers")]
        ProductAssemblers = 832200,
        [Description("Product Assembler")]
        ProductAssembler = 832211,

        [Description("Miscellaneous Factory Process Workers")]
        MiscellaneousFactoryProcessWorkers = 839000,

        [Description("Metal Engineering Process Workers")]
        MetalEngineeringProcessWorkers = 839100,
        [Description("Metal Engineering Process Worker")]
        MetalEngineeringProcessWorker = 839111,
        [Description("Plastics and Rubber Factory Workers")]
        PlasticsandRubberFactoryWorkers = 839200,
        [Description("Plastics Factory Worker")]
        PlasticsFactoryWorker = 839211,
        [Description("Rubber Factory Worker")]
        RubberFactoryWorker = 839212,
        [Description("Product Quality Controllers")]
        ProductQualityControllers = 839300,
        [Description("Product Examiner")]
        ProductExaminer = 839311,
        [Description("Product Grader")]
        ProductGrader = 839312,
        [Description("Product Tester")]
        ProductTester = 839313,
        [Description("Timber and Wood Process Workers")]
        TimberandWoodProcessWorkers = 839400,
        [Description("Paper and Pulp Mill Worker")]
        PaperandPulpMillWorker = 839411,
        [Description("Sawmill or Timber Yard Worker")]
        SawmillorTimberYardWorker = 839412,
        [Description("Wood and Wood Products Factory Worker")]
        WoodandWoodProductsFactoryWorker = 839413,
        [Description("Other Factory Process Workers")]
        OtherFactoryProcessWorkers = 839900,
        [Description("Cement and Concrete Plant Worker")]
        CementandConcretePlantWorker = 839911,
        [Description("Chemical Plant Worker")]
        ChemicalPlantWorker = 839912,
        [Description("Clay Processing Factory Worker")]
        ClayProcessingFactoryWorker = 839913,
        [Description("Fabric and Textile Factory Worker")]
        FabricandTextileFactoryWorker = 839914,
        [Description("Footwear Factory Worker")]
        FootwearFactoryWorker = 839915,
        [Description("Glass Processing Worker")]
        GlassProcessingWorker = 839916,
        [Description("Hide and Skin Processing Worker")]
        HideandSkinProcessingWorker = 839917,
        [Description("Recycling Worker")]
        RecyclingWorker = 839918,
        [Description("Factory Process Workers nec")]
        FactoryProcessWorkersnec = 839999,

        /// <summary>
        /// The SubMajor and Minor pair 840000 and 841000. Its units run 841100 to 841600 and
        /// 841900.
        /// </summary>
        [Description("Farm, Forestry and Garden Workers")]
        FarmForestryandGardenWorkersSubMajor = 840000,

        [Description("Farm, Forestry and Garden Workers")]
        FarmForestryandGardenWorkersMinor = 841000,

        [Description("Aquaculture Workers")]
        AquacultureWorkers = 841100,
        [Description("Aquaculture Worker")]
        AquacultureWorker = 841111,
        [Description("Crop Farm Workers")]
        CropFarmWorkers = 841200,
        [Description("Fruit or Nut Farm Worker")]
        FruitorNutFarmWorker = 841211,
        [Description("Fruit or Nut Picker")]
        FruitorNutPicker = 841212,
        [Description("Grain, Oilseed or Pasture Farm Worker")]
        GrainOilseedorPastureFarmWorker = 841213,
        [Description("Vegetable Farm Worker")]
        VegetableFarmWorker = 841214,
        [Description("Vegetable Picker")]
        VegetablePicker = 841215,
        [Description("Vineyard Worker")]
        VineyardWorker = 841216,
        [Description("Mushroom Picker")]
        MushroomPicker = 841217,
        [Description("Crop Farm Workers nec")]
        CropFarmWorkersnec = 841299,
        [Description("Forestry and Logging Workers")]
        ForestryandLoggingWorkers = 841300,
        [Description("Forestry Worker")]
        ForestryWorker = 841311,
        [Description("Logging Assistant")]
        LoggingAssistant = 841312,
        [Description("Tree Faller")]
        TreeFaller = 841313,
        [Description("Garden and Nursery Labourers")]
        GardenandNurseryLabourers = 841400,
        [Description("Garden Labourer")]
        GardenLabourer = 841411,
        [Description("Horticultural Nursery Assistant")]
        HorticulturalNurseryAssistant = 841412,
        [Description("Livestock Farm Workers")]
        LivestockFarmWorkers = 841500,
        [Description("Beef Cattle Farm Worker")]
        BeefCattleFarmWorker = 841511,
        [Description("Dairy Cattle Farm Worker")]
        DairyCattleFarmWorker = 841512,
        [Description("Mixed Livestock Farm Worker")]
        MixedLivestockFarmWorker = 841513,
        [Description("Poultry Farm Worker")]
        PoultryFarmWorker = 841514,
        [Description("Sheep Farm Worker")]
        SheepFarmWorker = 841515,
        [Description("Stablehand")]
        Stablehand = 841516,
        [Description("Wool Handler")]
        WoolHandler = 841517,
        [Description("Livestock Farm Workers nec")]
        LivestockFarmWorkersnec = 841599,
        [Description("Mixed Crop and Livestock Farm Workers")]
        MixedCropandLivestockFarmWorkers = 841600,
        [Description("Mixed Crop and Livestock Farm Worker")]
        MixedCropandLivestockFarmWorker = 841611,
        [Description("Other Farm, Forestry and Garden Workers")]
        OtherFarmForestryandGardenWorkers = 841900,
        [Description("Hunter-Trapper")]
        HunterTrapper = 841911,
        /// <summary>
        /// 841911 is followed by 841913, so 841912 is not a member. The catch-all 841999 closes the
        /// unit.
        /// </summary>
        [Description("Pest Controller")]
        PestController = 841913,
        [Description("Farm, Forestry and Garden Workers nec")]
        FarmForestryandGardenWorkersnec = 841999,

        /// <summary>
        /// The SubMajor and Minor pair 850000 and 851000. Its units run 851100 to 851300.
        /// </summary>
        [Description("Food Preparation Assistants")]
        FoodPreparationAssistantsSubMajor = 850000,

        [Description("Food Preparation Assistants")]
        FoodPreparationAssistantsMinor = 851000,

        [Description("Fast Food Cooks")]
        FastFoodCooks = 851100,
        [Description("Fast Food Cook")]
        FastFoodCook = 851111,
        [Description("Food Trades Assistants")]
        FoodTradesAssistants = 851200,
        [Description("Pastrycook's Assistant")]
        PastrycooksAssistant = 851211,
        [Description("Food Trades Assistants nec")]
        FoodTradesAssistantsnec = 851299,
        [Description("Kitchenhands")]
        Kitchenhands = 851300,
        [Description("Kitchenhand")]
        Kitchenhand = 851311,

        /// <summary>
        /// Sub-major digit 9 in major 8, so no member lies from 860000 to 889999.
        /// </summary>
        [Description("Other Labourers")]
        OtherLabourers = 890000,

        [Description("Freight Handlers and Shelf Fillers")]
        FreightHandlersandShelfFillers = 891000,

        [Description("Freight and Furniture Handlers")]
        FreightandFurnitureHandlers = 891100,
        [Description("Freight Handler (Rail or Road)")]
        FreightHandlerRailorRoad = 891111,
        [Description("Truck Driver's Offsider")]
        TruckDriversOffsider = 891112,
        [Description("Waterside Worker")]
        WatersideWorker = 891113,
        [Description("Shelf Fillers")]
        ShelfFillers = 891200,
        [Description("Shelf Filler")]
        ShelfFiller = 891211,

        /// <summary>
        /// Minor group 899000, with units 899100 to 899700 and 899900.
        /// </summary>
        [Description("Miscellaneous Labourers")]
        MiscellaneousLabourers = 899000,

        [Description("Caretakers")]
        Caretakers = 899100,
        [Description("Caretaker")]
        Caretaker = 899111,
        [Description("Deck and Fishing Hands")]
        DeckandFishingHands = 899200,
        [Description("Deck Hand")]
        DeckHand = 899211,
        [Description("Fishing Hand")]
        FishingHand = 899212,
        [Description("Handypersons")]
        Handypersons = 899300,
        [Description("Handyperson")]
        Handyperson = 899311,
        [Description("Motor Vehicle Parts and Accessories Fitters")]
        MotorVehiclePartsandAccessoriesFitters = 899400,
        [Description("Motor Vehicle Parts and Accessories Fitter (General)")]
        MotorVehiclePartsandAccessoriesFitterGeneral = 899411,
        [Description("Autoglazier")]
        Autoglazier = 899412,
        [Description("Exhaust and Muffler Repairer")]
        ExhaustandMufflerRepairer = 899413,
        [Description("Radiator Repairer")]
        RadiatorRepairer = 899414,
        [Description("Tyre Fitter")]
        TyreFitter = 899415,
        [Description("Printing Assistants and Table Workers")]
        PrintingAssistantsandTableWorkers = 899500,
        [Description("Printer's Assistant")]
        PrintersAssistant = 899511,
        [Description("Printing Table Worker")]
        PrintingTableWorker = 899512,
        [Description("Recycling and Rubbish Collectors")]
        RecyclingandRubbishCollectors = 899600,
        [Description("Recycling or Rubbish Collector")]
        RecyclingorRubbishCollector = 899611,
        [Description("Vending Machine Attendants")]
        VendingMachineAttendants = 899700,
        [Description("Vending Machine Attendant")]
        VendingMachineAttendant = 899711,
        [Description("Other Miscellaneous Labourers")]
        OtherMiscellaneousLabourers = 899900,
        [Description("Bicycle Mechanic")]
        BicycleMechanic = 899911,
        [Description("Car Park Attendant")]
        CarParkAttendant = 899912,
        [Description("Crossing Supervisor")]
        CrossingSupervisor = 899913,
        [Description("Electrical or Telecommunications Trades Assistant")]
        ElectricalorTelecommunicationsTradesAssistant = 899914,
        [Description("Leaflet or Newspaper Deliverer")]
        LeafletorNewspaperDeliverer = 899915,
        [Description("Mechanic's Assistant")]
        MechanicsAssistant = 899916,
        [Description("Railways Assistant")]
        RailwaysAssistant = 899917,
        [Description("Sign Erector")]
        SignErector = 899918,
        /// <summary>
        /// 899918 is followed by 899921, skipping 899919 and 899920, in the last unit of the enum.
        /// </summary>
        [Description("Ticket Collector or Usher")]
        TicketCollectororUsher = 899921,
        [Description("Trolley Collector")]
        TrolleyCollector = 899922,
        [Description("Road Traffic Controller")]
        RoadTrafficController = 899923,
        /// <summary>
        /// 899999 is the largest member value. Every positive member lies between 100000 and
        /// 899999.
        /// </summary>
        [Description("Labourers nec")]
        Labourersnec = 899999,
        #endregion

        #region "Employment Locators Reserve"

        /// <summary>
        /// Negative values stand outside the digit hierarchy. C# integer division truncates toward
        /// zero, so -19 / 100000 = 0 and -19 / 100 * 100 = 0, neither of which is a member. Code
        /// that derives parents must handle values below zero first. Enum.GetValues sorts by
        /// unsigned bit pattern, so these members come after 899999 in its result.
        /// </summary>
        [Description("General education - not occupationally specific")]
        Generaleducationnotoccupationallyspecific = -19,
        /// <summary>
        /// -20 % 100 = -20 in C#, so the level tests used on positive codes classify it as an
        /// occupation-level value with no parent.
        /// </summary>
        [Description("Non-industry specific training")]
        Nonindustryspecifictraining = -20,
        /// <summary>
        /// -99 % 100 is -99, not 99, so a test for codes ending in 99 does not match this member.
        /// It is not the catch-all of any unit.
        /// </summary>
        [Description("Non-VET course - no occupational outcome")]
        NonVeTcoursenooccupationaloutcome = -99
        #endregion
    }
}
