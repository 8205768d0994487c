/*
 * Builds one fixed-layout student record from a Student, checks it and renders it as text. The
 * constructor is private, so the static FromStudent factory is the only way to get an instance.
 * The constructor creates every data element with its size argument and validators. FromStudent
 * then copies and translates student fields into those elements, taking all address data from the
 * first address. SerializedLine joins the elements' string forms in a fixed sequence, Validate
 * runs each element's checks, and Errors gathers their messages; the state check reads the
 * postcode element, tying those two fields together at validation time.
 */
using System;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
	/// <summary>
	/// Implements INatFileLine through SerializedLine, Validate and Errors; the first group of
	/// elements is private and only reachable through these members and FromStudent.
	/// </summary>
	class Nat00080Line : INatFileLine
	{
		/// <summary>
		/// Each property holds an element object created once in the constructor; being get-only,
		/// later code fills them by setting the element's Value rather than replacing the element.
		/// </summary>
		private AlphanumericDataElement ClientIdentifier { get; }
        private AlphanumericDataElement NameForEncryption { get; }
        private AlphanumericDataElement HighestSchoolLevelCompleted { get; }
        private AlphanumericDataElement Gender { get; }
        private DateDataElement DateOfBirth { get; }
        private AlphanumericDataElement Postcode { get; }
		private AlphanumericDataElement IndigenousStatusIdentifier { get; }
        private AlphanumericDataElement LanguageIdentifier { get; }
        private AlphanumericDataElement LabourForceStatusIdentifier { get; }
        private AlphanumericDataElement CountryIdentifier { get; }
		private AlphanumericDataElement DisabilityFlag { get; }
        private AlphanumericDataElement PriorEducationalAchievementFlag { get; }
		private AlphanumericDataElement AtSchoolFlag { get; }
        private AlphanumericDataElement AddressLocationSuburbLocalityOrTown { get; }
        private AlphanumericDataElement UniqueStudentIdentifier { get; }
        private NumericDataElement StateIdentifier { get; }
        /// <summary>
        /// These address, survey and statistical-area elements are public, unlike the ones above,
        /// so other code can read or assign them directly.
        /// </summary>
        public AlphanumericDataElement AddressBuildingPropertyName { get; }
        public AlphanumericDataElement AddressFlatUnitDetails { get; }
        public AlphanumericDataElement AddressStreetNumber { get; }
        public AlphanumericDataElement AddressStreetName { get; }
        public AlphanumericDataElement SurveyContactStatus { get; }
        public AlphanumericDataElement StatisticalAreaLevel1Identifier { get; }
        public AlphanumericDataElement StatisticalAreaLevel2Identifier { get; }

        /// <summary>
        /// The first number passed to each element matches the truncation length used in
        /// FromStudent where one is applied (60 for the name); a null second argument means no
        /// validation function is supplied for that element.
        /// </summary>
        private Nat00080Line()
        {
            ClientIdentifier = new AlphanumericDataElement(10,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            NameForEncryption = new AlphanumericDataElement(60,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            HighestSchoolLevelCompleted = new AlphanumericDataElement(2,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));

            // Two checks: non-empty, and one of M, F or X, the three codes FromStudent can produce
            // from the student's gender text.
            Gender = new AlphanumericDataElement(1,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty),
                ValidationFunctions.ValidValues("M", "F", "X"));

            DateOfBirth = new DateDataElement(null, "@@@@@@@@");

            Postcode = new AlphanumericDataElement(4,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            IndigenousStatusIdentifier = new AlphanumericDataElement(1,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));

            LanguageIdentifier = new AlphanumericDataElement(4,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));

            // FromStudent writes this code from a short's ToString, which can be a single digit;
            // this is the only element here configured with '0' fill and right justification.
            LabourForceStatusIdentifier = new AlphanumericDataElement(2,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty))
            {
                FillCharacter = '0',
                Justification = DataElementJustification.Right
            };

            CountryIdentifier = new AlphanumericDataElement(4,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            DisabilityFlag = new AlphanumericDataElement(1,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty), ValidationFunctions.ValidValues("Y","N"));
            
            PriorEducationalAchievementFlag = new AlphanumericDataElement(1,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty), 
                ValidationFunctions.ValidValues("Y", "N"));

            // '@' is accepted alongside Y and N because FromStudent writes '@' when AtSchool is
            // null.
            AtSchoolFlag = new AlphanumericDataElement(1,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty), ValidationFunctions.ValidValues("Y","N","@"));
            
            AddressLocationSuburbLocalityOrTown = new AlphanumericDataElement(50,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));

            UniqueStudentIdentifier = new AlphanumericDataElement(10, null);

            // The validator is the instance method below rather than a shared function because it
            // must read this line's Postcode.
            StateIdentifier = new NumericDataElement(2,
				new ValidationFunction<int?>(ValidateStateIdentifier), '@');
            
            AddressBuildingPropertyName = new AlphanumericDataElement(50, null);

            AddressFlatUnitDetails = new AlphanumericDataElement(30, null);

            // Street name and number get NotEmpty checks; FromStudent substitutes placeholder text
            // when the address leaves them empty.
            AddressStreetName = new AlphanumericDataElement(70,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            AddressStreetNumber = new AlphanumericDataElement(15,
                new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            
            StatisticalAreaLevel1Identifier = new AlphanumericDataElement(11, null);

            StatisticalAreaLevel2Identifier = new AlphanumericDataElement(9, null);
            
            SurveyContactStatus = new AlphanumericDataElement(1, null);
        }

		/// <summary>
		/// Cross-field rule: when Postcode is OSPC (case-insensitive under the current culture),
		/// the state must be 99, otherwise an error is set on the event args. Example: an overseas
		/// student gets OSPC from FromStudent, and if the first address's State casts to 8 the
		/// check fails; any other postcode skips the rule entirely. Postcode must already be
		/// assigned when Validate runs.
		/// </summary>
		private void ValidateStateIdentifier(ValidationNeededEventArgs<int?> eventArgs)
		{
			if (string.Equals(Postcode.Value, "OSPC", StringComparison.CurrentCultureIgnoreCase) &&
			    StateIdentifier.Value != 99)
			{
				eventArgs.SetError("State identifier must be Other (overseas but not an Australian territory or dependency) if postcode is OSPC");
			}
		}

        /// <summary>
        /// Every address-derived field comes from Addresses[0]; other addresses are ignored here.
        /// Throws ArgumentOutOfRangeException for HighestSchoolLevelCompleted or
        /// SurveyContactStatus values outside the listed cases.
        /// </summary>
        public static Nat00080Line FromStudent(Student student)
        {
	        // Checked first because every address field below indexes Addresses[0]; the exception
	        // carries a single message naming the student's Id.
	        if (!student.Addresses.Any())
		        throw new ValidationFailedException(new[] { $"Student {student.Id} - Address is missing" }, null);

	        // Builds "Last, First Middle", adding the comma and space only after a present last
	        // name. Examples: Smith/Jo/Ann gives "Smith, Jo Ann"; an empty last name with Jo/Ann
	        // gives "Jo Ann"; Smith with no first or middle name gives "Smith, ".
	        var fullName = student.LastName;
	        string partialName = student.FirstName;
	        if (!string.IsNullOrEmpty(student.MiddleName))
	        {
		        if (!string.IsNullOrEmpty(partialName))
			        partialName += " ";
		        partialName += student.MiddleName;
	        }

	        if (!string.IsNullOrEmpty(fullName))
		        fullName += ", ";
	        fullName += partialName;

			// Nested object initializers set Value on the elements the private constructor just
			// created; the get-only properties themselves are not reassigned.
			var line = new Nat00080Line()
	        {
		        ClientIdentifier = {Value = student.Id},
		        NameForEncryption = {Value = fullName.TruncateAt(60)},
	        };
	        // Null becomes the "@@" placeholder; each listed case maps to a two-digit code
	        // (DidNotGo is 02, Year8 is 08), and any other value throws instead of writing an
	        // unmapped code.
	        if (student.HighestSchoolLevelCompleted != null)
	        {
		        switch (student.HighestSchoolLevelCompleted)
		        {
			        case Avetmiss.HighestSchoolLevelCompleted.DidNotGo:
				        line.HighestSchoolLevelCompleted.Value = "02";
				        break;
			        case Avetmiss.HighestSchoolLevelCompleted.Year8:
				        line.HighestSchoolLevelCompleted.Value = "08";
				        break;
			        case Avetmiss.HighestSchoolLevelCompleted.Year9:
				        line.HighestSchoolLevelCompleted.Value = "09";
				        break;
			        case Avetmiss.HighestSchoolLevelCompleted.Year10:
				        line.HighestSchoolLevelCompleted.Value = "10";
				        break;
			        case Avetmiss.HighestSchoolLevelCompleted.Year11:
				        line.HighestSchoolLevelCompleted.Value = "11";
				        break;
			        case Avetmiss.HighestSchoolLevelCompleted.Year12:
				        line.HighestSchoolLevelCompleted.Value = "12";
				        break;
			        default:
				        throw new ArgumentOutOfRangeException();
		        }
	        }
	        else
	        {
		        line.HighestSchoolLevelCompleted.Value = "@@";
	        }

	        // Matches FEMALE, MALE and OTHER ignoring case. Null or empty sets null; any other
	        // text matches no branch and leaves the element's Value as the constructor left it.
	        if (string.IsNullOrEmpty(student.Gender))
		        line.Gender.Value = null;
	        else if (student.Gender.Equals("FEMALE", StringComparison.InvariantCultureIgnoreCase))
		        line.Gender.Value = "F";
	        else if (student.Gender.Equals("MALE", StringComparison.InvariantCultureIgnoreCase))
		        line.Gender.Value = "M";
	        else if (student.Gender.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
		        line.Gender.Value = "X";
	        line.DateOfBirth.Value = student.Dob;
	        // Overseas students get OSPC regardless of the address postcode, which brings the
	        // state rule in ValidateStateIdentifier into play.
	        if (student.OverseasStudent)
	        {
		        line.Postcode.Value = "OSPC";
	        }
	        else
	        {
		        line.Postcode.Value = student.Addresses[0].Postcode;
	        }

	        // The enum's numeric value becomes its decimal text, e.g. a status with value 1 gives
	        // "1"; null gives "@". Language and labour force status below follow the same
	        // null-to-placeholder pattern with "@@@@" and "@@".
	        if (student.IndigenousStatus != null)
	        {
		        line.IndigenousStatusIdentifier.Value = ((short) student.IndigenousStatus).ToString();
	        }
	        else
	        {
		        line.IndigenousStatusIdentifier.Value = "@";
	        }
	        if (student.Language != null)
	        {
		        line.LanguageIdentifier.Value = student.Language.ToString();
	        }
	        else
	        {
		        line.LanguageIdentifier.Value = "@@@@";
	        }
	        if (student.LabourForceStatus != null)
	        {
		        line.LabourForceStatusIdentifier.Value = ((short) student.LabourForceStatus).ToString();
	        }
	        else
	        {
		        line.LabourForceStatusIdentifier.Value = "@@";
	        }
	        line.CountryIdentifier.Value = student.CountryOfBirth;
	        // Any nonzero value gives Y and zero gives N, so a student with several disability
	        // flags still gets a single Y; Nat00090Line writes the individual types.
	        line.DisabilityFlag.Value = (short) student.Disabilities == 0 ? "N" : "Y";
	        line.PriorEducationalAchievementFlag.Value = (short) student.PriorEducationalAchievement == 0 ? "N" : "Y";
	        // Nullable bool: true is Y, false is N, null is "@".
	        if (student.AtSchool != null)
		        line.AtSchoolFlag.Value = student.AtSchool.Value ? "Y" : "N";
	        else
				line.AtSchoolFlag.Value = "@";
	        line.UniqueStudentIdentifier.Value = student.UniqueStudentIdentifier;
	        line.AddressLocationSuburbLocalityOrTown.Value = student.Addresses[0].Suburb;
	        // The first address's State cast to short; this number is what ValidateStateIdentifier
	        // compares with 99.
	        line.StateIdentifier.Value = (short) student.Addresses[0].State;
	        line.AddressBuildingPropertyName.Value = student.Addresses[0].BuildingPropertyName;
	        line.AddressFlatUnitDetails.Value = student.Addresses[0].FlatUnitDetails;
	        line.AddressStreetName.Value = student.Addresses[0].StreetName;
	        // Null or empty street name and number are replaced by the text "not specified", so
	        // these two elements are never left empty for their NotEmpty checks.
	        if (string.IsNullOrEmpty(line.AddressStreetName.Value)) { line.AddressStreetName.Value = "not specified"; }
	        line.AddressStreetNumber.Value = student.Addresses[0].StreetNumber;
	        if (string.IsNullOrEmpty(line.AddressStreetNumber.Value)) { line.AddressStreetNumber.Value = "not specified"; }

	        // Null clears the value; each listed member maps to its single-letter code, and any
	        // other value throws.
	        switch (student.SurveyContactStatus)
	        {
		        case null:
			        line.SurveyContactStatus.Value = null;
			        break;
		        case Avetmiss.SurveyContactStatus.Available:
			        line.SurveyContactStatus.Value = "A";
			        break;
		        case Avetmiss.SurveyContactStatus.CorrectionalFacility:
			        line.SurveyContactStatus.Value = "C";
			        break;
		        case Avetmiss.SurveyContactStatus.Deceased:
			        line.SurveyContactStatus.Value = "D";
			        break;
		        case Avetmiss.SurveyContactStatus.Excluded:
			        line.SurveyContactStatus.Value = "E";
			        break;
		        case Avetmiss.SurveyContactStatus.InvalidItenerant:
			        line.SurveyContactStatus.Value = "I";
			        break;
		        case Avetmiss.SurveyContactStatus.Minor:
			        line.SurveyContactStatus.Value = "M";
			        break;
		        case Avetmiss.SurveyContactStatus.Overseas:
			        line.SurveyContactStatus.Value = "O";
			        break;
		        default:
			        throw new ArgumentOutOfRangeException();
	        }

	        return line;
        }

		/// <summary>
		/// Concatenates each element's string form with no separators, so the append sequence fixes
		/// each field's position; street number precedes street name here even though the
		/// properties are declared the other way round.
		/// </summary>
		public string SerializedLine
        {
			get
            {
                var ret = new StringBuilder();

                ret.Append(ClientIdentifier);
                ret.Append(NameForEncryption);
                ret.Append(HighestSchoolLevelCompleted);
                ret.Append(Gender);
                ret.Append(DateOfBirth);
                ret.Append(Postcode);
                ret.Append(IndigenousStatusIdentifier);
                ret.Append(LanguageIdentifier);
                ret.Append(LabourForceStatusIdentifier);
                ret.Append(CountryIdentifier);
                ret.Append(DisabilityFlag);
                ret.Append(PriorEducationalAchievementFlag);
                ret.Append(AtSchoolFlag);
                ret.Append(AddressLocationSuburbLocalityOrTown);
                ret.Append(UniqueStudentIdentifier);
                ret.Append(StateIdentifier);
                ret.Append(AddressBuildingPropertyName);
                ret.Append(AddressFlatUnitDetails);
                ret.Append(AddressStreetNumber);
                ret.Append(AddressStreetName);
                ret.Append(SurveyContactStatus);
                ret.Append(StatisticalAreaLevel1Identifier);
                ret.Append(StatisticalAreaLevel2Identifier);

                return ret.ToString();
            }
        }

		/// <summary>
		/// Non-short-circuit &amp; makes every element's Validate run even after one fails, so all
		/// problems are collected. Each element is labelled with its property name, except
		/// LanguageIdentifier, which gets a longer label string.
		/// </summary>
		public bool Validate()
        {
			return ClientIdentifier.Validate(nameof(ClientIdentifier)) &
                    NameForEncryption.Validate(nameof(NameForEncryption)) &
                    HighestSchoolLevelCompleted.Validate(nameof(HighestSchoolLevelCompleted)) &
                    Gender.Validate(nameof(Gender)) &
                    DateOfBirth.Validate(nameof(DateOfBirth)) &
                    Postcode.Validate(nameof(Postcode)) &
                    IndigenousStatusIdentifier.Validate(nameof(IndigenousStatusIdentifier)) &
                    LanguageIdentifier.Validate("MainLanguageOtherThanEnglishSpokenAtHomeIdentifier") &
                    LabourForceStatusIdentifier.Validate(nameof(LabourForceStatusIdentifier)) &
                    CountryIdentifier.Validate(nameof(CountryIdentifier)) &
                    DisabilityFlag.Validate(nameof(DisabilityFlag)) &
                    PriorEducationalAchievementFlag.Validate(nameof(PriorEducationalAchievementFlag)) &
                    AtSchoolFlag.Validate(nameof(AtSchoolFlag)) &
			        AddressLocationSuburbLocalityOrTown.Validate(nameof(AddressLocationSuburbLocalityOrTown)) &
                    UniqueStudentIdentifier.Validate(nameof(UniqueStudentIdentifier)) &
                    StateIdentifier.Validate(nameof(StateIdentifier)) &
                    AddressBuildingPropertyName.Validate(nameof(AddressBuildingPropertyName)) &
			        AddressFlatUnitDetails.Validate(nameof(AddressFlatUnitDetails)) &
			        AddressStreetNumber.Validate(nameof(AddressStreetNumber)) &
			        AddressStreetName.Validate(nameof(AddressStreetName)) &
			        StatisticalAreaLevel1Identifier.Validate(nameof(StatisticalAreaLevel1Identifier)) &
			        StatisticalAreaLevel2Identifier.Validate(nameof(StatisticalAreaLevel2Identifier)) &
			        SurveyContactStatus.Validate(nameof(SurveyContactStatus));
        }

        /// <summary>
        /// Joins each element's Errors into one array; SurveyContactStatus comes fourth here,
        /// unlike in SerializedLine, so message order does not follow field position.
        /// </summary>
        public string[] Errors => ClientIdentifier.Errors
                                        .Concat(NameForEncryption.Errors)
                                        .Concat(HighestSchoolLevelCompleted.Errors)
                                        .Concat(SurveyContactStatus.Errors)
                                        .Concat(Gender.Errors)
                                        .Concat(DateOfBirth.Errors)
                                        .Concat(Postcode.Errors)
                                        .Concat(IndigenousStatusIdentifier.Errors)
                                        .Concat(LanguageIdentifier.Errors)
                                        .Concat(LabourForceStatusIdentifier.Errors)
                                        .Concat(CountryIdentifier.Errors)
                                        .Concat(DisabilityFlag.Errors)
                                        .Concat(PriorEducationalAchievementFlag.Errors)
                                        .Concat(AtSchoolFlag.Errors)
                                        .Concat(AddressLocationSuburbLocalityOrTown.Errors)
                                        .Concat(UniqueStudentIdentifier.Errors)
                                        .Concat(StateIdentifier.Errors)
                                        .Concat(AddressBuildingPropertyName.Errors)
                                        .Concat(AddressFlatUnitDetails.Errors)
                                        .Concat(AddressStreetNumber.Errors)
                                        .Concat(AddressStreetName.Errors)
                                        .Concat(StatisticalAreaLevel1Identifier.Errors)
                                        .Concat(StatisticalAreaLevel2Identifier.Errors)
                                        .ToArray();
	}
}
