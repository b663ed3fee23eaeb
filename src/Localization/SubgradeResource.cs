/*
 * An empty class, usable only as a type, such as a localizer's resource argument.
 */
namespace Zalvotia.Ics.Subgrade.Localization;

public class SubgradeResource;
