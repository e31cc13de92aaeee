/*
 * Defines five log entry categories, each carrying an uppercase text label through a Description
 * attribute.
 */
using System.ComponentModel;

namespace CyriZa.LoggingUtility.Enums;

public enum LoggingType
{
	[Description("EMPTY")]
	Empty,
	[Description("DEBUG")]
	Debug,
	[Description("ERROR")]
	Error,
	[Description("SOFT ERROR")]
	SoftError,
	[Description("HARD ERROR")]
	HardError
}
