/*
 * Stored device row; deriving from the DTO lets services return it unmapped.
 */
using Zalvotia.Ics.Subgrade.Infos.Dtos;

namespace Zalvotia.Ics.Subgrade.Infos;

public class SubgradeDevice : SubgradeDeviceDto;
