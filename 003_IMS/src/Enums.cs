/*
 * Declares the enumerations that the IMS classes use as attribute values. RubricBlock and TestPart
 * write View, NavigationMode and SubmissionMode with ToString, so a member's name is the exact
 * text that appears in the XML.
 */
using System;
using System.Xml.XPath;
using XMLUtils;
using IMS;

namespace IMS
{
    public enum BaseType
    {
        Identifier,
        Boolean,
        Integer,
        Float,
        String
    }

    public enum Cardinality
    {
        Single,
        Multiple,
        Ordered,
        Record
    }

    public enum CompletionStatus
    {
        Not_Attempted,
        Unknown,
        Incomplete,
        Completed
    }

    public enum JudgementType
    {
        Quantity,
        Score
    }

    public enum Language
    {
        SimplifiedChinese = 2025
    }

    public enum NavigationMode
    {
        Liner,
        NoLiner
    }

    public enum ScoreReportAccess
    {
        AtEnd,
        During
    }

    public enum SessionStatus
    {
        Initial,
        PendingSubmission,
        PendingResponseProcessing,
        Final,
        Unknown,
        PendingFinal
    }

    public enum ShowHide
    { 
        Show,
        Hide
    }

    public enum SubmissionMode
    {
        Individual,
        Simultaneous
    }

    /// <summary>
    /// Members here have no explicit values, so they are numbered from zero in order and Author is
    /// the value of an unassigned View.
    /// </summary>
    public enum View
    {
        Author,
        Candidate,
        Proctor,
        Scorer,
        Tutor
    }
}
