/*
 * Table class for BilanWorkAbroad rows; it adds no members to its base table.
 */
namespace dorbenor.timetracking.pracazdalna.Model;

public class BilanWorksAbroad : TimeTrackingPracaZdalnaModule.BilanWorkAbroadTable
{

}
