/*
 * Defines task states, priorities and task sources, each numbered from zero in declaration order.
 */
namespace FenneVik.Shared.Enums;

public enum ProjectTaskStatus
{
    Backlog,
    ToDo,
    InProgress,
    ReadyForReview,
    Returned,
    Complete,
    Cancelled,
}

public enum ProjectTaskPriority
{
    Low,
    Medium,
    High,
    Critical,
}

public enum TaskSourceType
{
    Manual,
    Support,
}
