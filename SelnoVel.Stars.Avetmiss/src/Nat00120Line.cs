/*
 * Builds one enrolment activity record per enrolled module of an enrollment, deriving dates,
 * outcome, hours, delivery mode and funding fields from the enrollment, its course, subject and
 * student. FromEnrollment filters modules against the reporting period and fills each line; the
 * constructor creates every element and wires two cross-field checks through ValidationNeeded
 * events. The delivery location state is captured at construction because one of those checks
 * depends on it. Callers fill values, call Validate, then read Errors; SerializedLine emits the
 * elements in its own fixed column order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

// ReSharper disable StringLiteralTypo
// ReSharper disable CommentTypo

namespace SelnoVel.Stars.Avetmiss
{
    internal class Nat00120Line : INatFileLine
    {
        public AlphanumericDataElement TrainingOrganizationDeliveryLocationIdentifier { get; }
        public AlphanumericDataElement ClientIdentifier { get; }
        public AlphanumericDataElement SubjectIdentifier { get; }
        public AlphanumericDataElement ProgramIdentifier { get; }
        public DateDataElement ActivityStartDate { get; }
        public DateDataElement ActivityEndDate { get; }
        public AlphanumericDataElement DeliveryModeIdentifier { get; }
        public NumericDataElement OutcomeIdentifierNational { get; }
        public NumericDataElement ScheduledHours { get; }
        public NumericDataElement FundingSourceNational { get; }
        public NumericDataElement CommencingProgramIdentifier { get; }
        public AlphanumericDataElement TrainingContractIdentifier { get; }
        public AlphanumericDataElement ClientIdentifierApprenticeships { get; }
        public AlphanumericDataElement StudyReasonIdentifier { get; }
        public AlphanumericDataElement VetInSchoolsFlag { get; }
        public AlphanumericDataElement OutcomeIdentifierTrainingOrganization { get; }
        public AlphanumericDataElement FundingSourceStateTrainingAuthority { get; }
        public NumericDataElement ClientTuitionFee { get; }
        public AlphanumericDataElement FeeExemptionConcessionTypeIdentifier { get; }
        public AlphanumericDataElement PurchasingContractIdentifier { get; }
        public AlphanumericDataElement PurchasingContractScheduleIdenitifer { get; }
        public NumericDataElement HoursAttended { get; }
        public AlphanumericDataElement AssociatedCourseIdentifier { get; }
        public AlphanumericDataElement SpecificFundingIdentifier { get; }
        public AlphanumericDataElement PredominantDeliveryMode { get; }
        public AlphanumericDataElement TrainingOrganizationIdentifier { get; }
        public NumericDataElement SchoolTypeIdentifier { get; }

        // rule #17
        private readonly StateIdentifier _deliveryLocationStateIdentifier;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="deliveryLocationStateIdentifier">Specify training organization delivery location state identifier, because it affects rule #17.</param>
        public Nat00120Line(StateIdentifier deliveryLocationStateIdentifier)
        {
            _deliveryLocationStateIdentifier = deliveryLocationStateIdentifier;

            // Elements built with NotEmpty or NotNull fail validation when left unset; those built
            // with only a width carry no validation functions, so blank is accepted for them.
            TrainingOrganizationIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            TrainingOrganizationDeliveryLocationIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            ClientIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            SubjectIdentifier = new AlphanumericDataElement(12, ValidationFunctions.NotEmpty<string>);
            ProgramIdentifier = new AlphanumericDataElement(10);
            ActivityStartDate = new DateDataElement(validityFunctions: ValidationFunctions.NotNull<DateTime?>);
            ActivityEndDate = new DateDataElement(validityFunctions: ValidationFunctions.NotNull<DateTime?>);
            DeliveryModeIdentifier = new AlphanumericDataElement(3, ValidationFunctions.NotEmpty<string>);
            OutcomeIdentifierNational = new NumericDataElement(2, ValidationFunctions.NotNull<int?>);
            ScheduledHours = new NumericDataElement(4, ValidationFunctions.NotEmpty<int?>);
            FundingSourceNational = new NumericDataElement(2, ValidationFunctions.NotNull<int?>);
            CommencingProgramIdentifier = new NumericDataElement(1, ValidationFunctions.NotNull<int?>);
            TrainingContractIdentifier = new AlphanumericDataElement(10);
            ClientIdentifierApprenticeships = new AlphanumericDataElement(10);
            // Right-justified and filled with '0', so a one-digit study reason code is padded on
            // the left rather than the right.
            StudyReasonIdentifier = new AlphanumericDataElement(2){ FillCharacter = '0', Justification = DataElementJustification.Right };
            VetInSchoolsFlag = new AlphanumericDataElement(1, ValidationFunctions.NotEmpty<string>, ValidationFunctions.ValidValues("Y", "N"));
            OutcomeIdentifierTrainingOrganization = new AlphanumericDataElement(3);
            FundingSourceStateTrainingAuthority = new AlphanumericDataElement(3);
            // These elements and the other unvalidated ones below are not set by FromEnrollment,
            // so each is serialized in its unset state.
            ClientTuitionFee = new NumericDataElement(5, fillCharacter: ' ');
            FeeExemptionConcessionTypeIdentifier = new AlphanumericDataElement(2);
            PurchasingContractIdentifier = new AlphanumericDataElement(12);
            PurchasingContractScheduleIdenitifer = new AlphanumericDataElement(3);
            HoursAttended = new NumericDataElement(4, fillCharacter: ' ');
            SpecificFundingIdentifier = new AlphanumericDataElement(10);
            AssociatedCourseIdentifier = new AlphanumericDataElement(10);
            PredominantDeliveryMode = new AlphanumericDataElement(1);
            SchoolTypeIdentifier = new NumericDataElement(2, fillCharacter: ' ');

            // Both handlers read the other element's Value, so FundingSourceNational and
            // SpecificFundingIdentifier must both be assigned before Validate for the cross-checks
            // to see consistent data.
            FundingSourceNational.ValidationNeeded += FundingSourceNationalOnValidationNeeded;
            SpecificFundingIdentifier.ValidationNeeded += SpecificFundingIdentifierOnValidationNeeded;
        }

        /// <summary>
        /// Rule #13 in one direction: any non-blank specific funding identifier requires
        /// FundingSourceNational to be 13. For example, identifier "X1" with funding source 11 sets
        /// this error, while identifier "X1" with funding source 13 passes.
        /// </summary>
        private void SpecificFundingIdentifierOnValidationNeeded(object sender, ValidationNeededEventArgs<string> validationNeededEventArgs)
        {
            // rule #13
            if (!string.IsNullOrWhiteSpace(validationNeededEventArgs.Value)
                && FundingSourceNational.Value != 13)
            {
                validationNeededEventArgs.SetError("If Specific funding identifier is not blank then Funding source — national must be 'Commonwealth specific funding program'.");
            }
        }

        /// <summary>
        /// Holds two independent checks, and both can set an error on the same validation. Rule #16
        /// rejects funding sources 11, 13 and 15 when the delivery location state is
        /// OtherNonAustralian; the second check is the converse of rule #13, so funding source 13
        /// with a blank SpecificFundingIdentifier is an error.
        /// </summary>
        private void FundingSourceNationalOnValidationNeeded(object sender, ValidationNeededEventArgs<int?> validationNeededEventArgs)
        {
            // rule #16
            if ((validationNeededEventArgs.Value == 11
                        || validationNeededEventArgs.Value == 13
                        || validationNeededEventArgs.Value == 15)
                    &&  _deliveryLocationStateIdentifier == StateIdentifier.OtherNonAustralian)
            {
                validationNeededEventArgs.SetError(
                    "A Funding source - national of 'Commonwealth and state general purpose recurrent', 'Commonwealth specific funding programs' or 'State specific funding programs' cannot have a corresponding Traning organization with state of 'Other (Overseas but not an Australian territory or dependency)'");
            }
            if (validationNeededEventArgs.Value == 13
                && String.IsNullOrWhiteSpace(SpecificFundingIdentifier.Value))
            {
                validationNeededEventArgs.SetError(
                    "Specific funding identifier must not be blank if Funding source - national is 'Commonwealth specific funding programs'.");
            }
        }

        /// <summary>
        /// Returns one line per enrolled module that overlaps the reporting period, possibly an
        /// empty list. Each line is filled but not validated here; the caller is expected to run
        /// Validate.
        /// </summary>
        public static List<Nat00120Line> FromEnrollment(
            Enrollment enrollment,
            DateTime reportingPeriodFrom,
            DateTime reportingPeriodTo)
        {
            var list = new List<Nat00120Line>();
            foreach (var enrolledSubject in enrollment.EnrolledModules)
            {
                // rule #10a.1.
                if (enrollment.EndDate < reportingPeriodFrom && enrolledSubject.FinishedDate < reportingPeriodFrom)
                    continue;

                // The delivery location state goes into the constructor so that rule #16 can be
                // checked later.
                var line = new Nat00120Line(enrollment.DeliveryLocation.State);
                line.TrainingOrganizationIdentifier.Value = enrollment.DeliveryLocation.Company.Id;
                line.TrainingOrganizationDeliveryLocationIdentifier.Value = enrollment.DeliveryLocation.Id;
                line.ClientIdentifier.Value = enrollment.Student.Id;
                line.SubjectIdentifier.Value = enrolledSubject.Subject.Id;

                // apply rule #09.
                line.ProgramIdentifier.Value =
                    enrollment.Course.Recognition == ProgramRecognition.SubjectOnly ? null : enrollment.Course.Id;

                // Module dates win and the enrollment dates are the fallback. The same fallback
                // for the end date is reused below for rule #10a.3.
                line.ActivityStartDate.Value = enrolledSubject.StartDate ?? enrollment.StartDate;
                line.ActivityEndDate.Value = enrolledSubject.FinishedDate ?? enrollment.EndDate;

                // apply rule #09a.
                if (enrolledSubject.OutcomeIdentifier == SelnoVel.Stars.Avetmiss.OutcomeIdentifierNational.RecognitionGranted
                    || enrolledSubject.OutcomeIdentifier == SelnoVel.Stars.Avetmiss.OutcomeIdentifierNational.RecognitionNotGranted
                    || enrolledSubject.OutcomeIdentifier == SelnoVel.Stars.Avetmiss.OutcomeIdentifierNational.CreditTransfer
                    )
                {
                    //  do not include training delivery method
                    line.DeliveryModeIdentifier.Value = GetValueForSerialization(DeliveryMode.None);
                }
                else
                {
                    line.DeliveryModeIdentifier.Value = GetValueForSerialization(enrolledSubject.Subject.DeliveryMode);
                }

                // apply rule #10a.3
                if ((enrolledSubject.FinishedDate ?? enrollment.EndDate) > reportingPeriodTo)
                    line.OutcomeIdentifierNational.Value = 70;
                else line.OutcomeIdentifierNational.Value = (short?)enrolledSubject.OutcomeIdentifier;

                // apply rule #10a.2
                if (enrolledSubject.OutcomeIdentifier == SelnoVel.Stars.Avetmiss.OutcomeIdentifierNational.CreditTransfer)
                {
                    // Credit transfer modules report zero scheduled hours; 00 is simply 0. Every
                    // other outcome reports the subject's nominal hours.
                    line.ScheduledHours.Value = 00;
                }
                else
                {
                    line.ScheduledHours.Value = enrolledSubject.Subject.NominalHours;
                }

                // The enum's underlying number is the reported code, which is why the rule
                // handlers compare this value against 11, 13 and 15.
                line.FundingSourceNational.Value = (short)enrollment.FundingSource;
                // A subject-only course reports 8. Otherwise an enrollment starting on or after
                // reportingPeriodFrom reports 3, and one that started earlier reports 4, for
                // example an enrollment carried over from a previous period.
                if (enrollment.Course.Recognition == ProgramRecognition.SubjectOnly) line.CommencingProgramIdentifier.Value = 8;
                else if (reportingPeriodFrom <= enrollment.StartDate) line.CommencingProgramIdentifier.Value = 3;
                else line.CommencingProgramIdentifier.Value = 4;

                // The study reason's underlying number is written as text, padded by the element's
                // '0' fill. With no study reason, the literal "@@" is written instead.
                if (enrollment.StudyReason.HasValue) line.StudyReasonIdentifier.Value = ((short) enrollment.StudyReason.Value).ToString();
                else line.StudyReasonIdentifier.Value = "@@";

                // Matches the "Y"/"N" allowed values given to VetInSchoolsFlag in the constructor.
                line.VetInSchoolsFlag.Value = enrolledSubject.Subject.VetInSchools ? "Y" : "N";
                line.SpecificFundingIdentifier.Value = enrollment.SpecificFundingIdentifier;

                // Apply rule #05
                if (enrollment.DeliveryLocation.State == StateIdentifier.Queensland
                    && (enrollment.FundingSource == FundingSource.DomesticFull
                        || enrollment.FundingSource == FundingSource.InternationalFull))
                {
                    // fills it if it is a Queensland delivery, and FundingSource is full-fee paying domestic or international student
                    line.FundingSourceStateTrainingAuthority.Value = ((short)enrollment.FundingSource).ToString();
                }

                // Left unset when the student has no school type.
                if (enrollment.Student.SchoolTypeIdentifier.HasValue)
                    line.SchoolTypeIdentifier.Value = (short)enrollment.Student.SchoolTypeIdentifier.Value;

                list.Add(line);
            }

            return list;
        }

        /// <summary>
        /// Produces three Y/N characters in the fixed order internal, external, workplace. Each
        /// test requires all bits of that flag, so Internal combined with Workplace yields "YNY".
        /// </summary>
        private static string GetValueForSerialization(DeliveryMode deliveryMode)
        {
            return String.Concat(
                (deliveryMode & DeliveryMode.Internal) == DeliveryMode.Internal ? "Y" : "N",
                (deliveryMode & DeliveryMode.External) == DeliveryMode.External ? "Y" : "N",
                (deliveryMode & DeliveryMode.Workplace) == DeliveryMode.Workplace ? "Y" : "N"
);
        }

        /// <summary>
        /// The column order here differs from the declaration order and from Validate. For example,
        /// ScheduledHours is emitted second to last, so a reordering changes the record layout.
        /// </summary>
        public string SerializedLine
        {
            get
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.Append(TrainingOrganizationIdentifier);
                stringBuilder.Append(TrainingOrganizationDeliveryLocationIdentifier);
                stringBuilder.Append(ClientIdentifier);
                stringBuilder.Append(SubjectIdentifier);
                stringBuilder.Append(ProgramIdentifier);
                stringBuilder.Append(ActivityStartDate);
                stringBuilder.Append(ActivityEndDate);
                stringBuilder.Append(DeliveryModeIdentifier);
                stringBuilder.Append(OutcomeIdentifierNational);
                stringBuilder.Append(FundingSourceNational);
                stringBuilder.Append(CommencingProgramIdentifier);
                stringBuilder.Append(TrainingContractIdentifier);
                stringBuilder.Append(ClientIdentifierApprenticeships);
                stringBuilder.Append(StudyReasonIdentifier);
                stringBuilder.Append(VetInSchoolsFlag);
                stringBuilder.Append(SpecificFundingIdentifier);
                stringBuilder.Append(SchoolTypeIdentifier);
                stringBuilder.Append(OutcomeIdentifierTrainingOrganization);
                stringBuilder.Append(FundingSourceStateTrainingAuthority);
                stringBuilder.Append(ClientTuitionFee);
                stringBuilder.Append(FeeExemptionConcessionTypeIdentifier);
                stringBuilder.Append(PurchasingContractIdentifier);
                stringBuilder.Append(PurchasingContractScheduleIdenitifer);
                stringBuilder.Append(HoursAttended);
                stringBuilder.Append(AssociatedCourseIdentifier);
                stringBuilder.Append(ScheduledHours);
                stringBuilder.Append(PredominantDeliveryMode);

                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Uses &amp; rather than &amp;&amp; so every element is validated even after a failure,
        /// letting Errors collect all messages in one pass. The labels passed in name the field;
        /// the two date elements are labelled with an "Enrollment" prefix.
        /// </summary>
        public bool Validate()
        {
            return
                TrainingOrganizationDeliveryLocationIdentifier.Validate("TrainingOrganizationDeliveryLocationIdentifier")
                & ClientIdentifier.Validate("ClientIdentifier")
                & SubjectIdentifier.Validate("SubjectIdentifier")
                & ProgramIdentifier.Validate("ProgramIdentifier")
                & ActivityStartDate.Validate("EnrollmentActivityStartDate")
                & ActivityEndDate.Validate("EnrollmentActivityEndDate")
                & DeliveryModeIdentifier.Validate("DeliveryModeIdentifier")
                & OutcomeIdentifierNational.Validate("OutcomeIdentifierNational")
                & ScheduledHours.Validate("ScheduledHours")
                & FundingSourceNational.Validate("FundingSourceNational")
                & CommencingProgramIdentifier.Validate("CommencingProgramIdentifier")
                & TrainingContractIdentifier.Validate("TrainingContractIdentifier")
                & ClientIdentifierApprenticeships.Validate("ClientIdentifierApprenticeships")
                & StudyReasonIdentifier.Validate("StudyReasonIdentifier")
                & VetInSchoolsFlag.Validate("VetInSchoolsFlag")
                & OutcomeIdentifierTrainingOrganization.Validate("OutcomeIdentifierTrainingOrganization")
                & FundingSourceStateTrainingAuthority.Validate("FundingSourceStateTrainingAuthority")
                & ClientTuitionFee.Validate("ClientTuitionFee")
                & FeeExemptionConcessionTypeIdentifier.Validate("FeeExemptionConcessionTypeIdentifier")
                & PurchasingContractIdentifier.Validate("PurchasingContractIdentifier")
                & PurchasingContractScheduleIdenitifer.Validate("PurchasingContractScheduleIdenitifer")
                & HoursAttended.Validate("HoursAttended")
                & AssociatedCourseIdentifier.Validate("AssociatedCourseIdentifier")
                & SpecificFundingIdentifier.Validate("SpecificFundingIdentifier")
                & PredominantDeliveryMode.Validate("PredominantDeliveryMode")
                & TrainingOrganizationIdentifier.Validate("TrainingOrganizationIdentifier")
                & SchoolTypeIdentifier.Validate("SchoolTypeIdentifier")
                ;
        }

        /// <summary>
        /// Gathers the messages of every element, after Validate has run, in an order that differs
        /// from both Validate and SerializedLine.
        /// </summary>
        public string[] Errors => TrainingOrganizationDeliveryLocationIdentifier.Errors
            .Concat(ClientIdentifier.Errors)
            .Concat(SubjectIdentifier.Errors)
            .Concat(ProgramIdentifier.Errors)
            .Concat(ActivityStartDate.Errors)
            .Concat(ActivityEndDate.Errors)
            .Concat(DeliveryModeIdentifier.Errors)
            .Concat(OutcomeIdentifierNational.Errors)
            .Concat(ScheduledHours.Errors)
            .Concat(FundingSourceNational.Errors)
            .Concat(CommencingProgramIdentifier.Errors)
            .Concat(TrainingContractIdentifier.Errors)
            .Concat(ClientIdentifierApprenticeships.Errors)
            .Concat(StudyReasonIdentifier.Errors)
            .Concat(VetInSchoolsFlag.Errors)
            .Concat(OutcomeIdentifierTrainingOrganization.Errors)
            .Concat(FundingSourceStateTrainingAuthority.Errors)
            .Concat(ClientTuitionFee.Errors)
            .Concat(FeeExemptionConcessionTypeIdentifier.Errors)
            .Concat(PurchasingContractIdentifier.Errors)
            .Concat(PurchasingContractScheduleIdenitifer.Errors)
            .Concat(HoursAttended.Errors)
            .Concat(AssociatedCourseIdentifier.Errors)
            .Concat(PredominantDeliveryMode.Errors)
            .Concat(TrainingOrganizationIdentifier.Errors)
            .Concat(SchoolTypeIdentifier.Errors)
            .Concat(SpecificFundingIdentifier.Errors)
            .ToArray();
    }
}
