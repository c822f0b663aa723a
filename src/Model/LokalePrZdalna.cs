/*
 * Table class for remote-work premises rows; it adds no members to its base table.
 */
using Soneta.Business;
using Soneta.Kadry;

namespace dorbenor.timetracking.pracazdalna.Model;

public class LokalePrZdalna : TimeTrackingPracaZdalnaModule.LokalPrZdalnaTable
{
}
