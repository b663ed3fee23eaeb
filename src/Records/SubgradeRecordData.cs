/*
 * Stored record row; deriving from the DTO lets the service return it unmapped.
 */
using Zalvotia.Ics.Subgrade.Records.Dtos;

namespace Zalvotia.Ics.Subgrade.Records;

public class SubgradeRecordData : SubgradeRecordDataDto;
