/*
 * Table class for remote-work day rows. It adds no members, so lookups such as WgPracownik used
 * elsewhere come from its base table.
 */
using System.Linq.Expressions;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Types;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Core;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Kalend.Features;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Interface;

namespace dorbenor.timetracking.pracazdalna.Model;

public class DniPracyZdalnej : TimeTrackingPracaZdalnaModule.DzienPracyZdalnejTable
{
}
