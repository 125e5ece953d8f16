/*
 * Declares the project-tracking contract: projects, tasks, sprints, team members, task attachments
 * and comments, documents and whiteboards, plus a public roadmap and per-item visibility settings.
 * Projects, tasks, sprints, documents and whiteboards are addressed by string ids and team members
 * by user id. List calls that take a pageToken return paged responses. Task and sprint status use
 * the shared ProjectTaskStatus and SprintStatus enums.
 */
using FenneVik.Shared.DTOs.Projects;
using FenneVik.Shared.Enums;

namespace FenneVik.Contracts.Services;

public interface IProjectService
{
    // ── Projects ──────────────────────────────────────────
    Task<ProjectDefinitionDto> CreateProjectAsync(CreateProjectRequest request);
    Task<ProjectDefinitionDto> UpdateProjectAsync(string projectId, UpdateProjectRequest request);
    Task DeleteProjectAsync(string projectId);
    Task<ProjectDefinitionDto> GetProjectAsync(string projectId);
    Task<ProjectListResponse> GetProjectsAsync();

    // ── Tasks ────────────────────────────────────────────
    Task<ProjectTaskDto> CreateTaskAsync(CreateProjectTaskRequest request);
    Task<ProjectTaskDto> UpdateTaskAsync(string taskId, UpdateProjectTaskRequest request);
    Task DeleteTaskAsync(string taskId);
    Task<ProjectTaskDto> GetTaskAsync(string taskId);
    /// <summary>
    /// All five parameters are optional and default to null; pageToken continues a paged listing.
    /// </summary>
    Task<ProjectTaskListResponse> GetTasksAsync(
        string? sprintId = null, ProjectTaskStatus? status = null, string? assigneeId = null,
        string? projectId = null, string? pageToken = null);
    Task<ProjectTaskListResponse> GetBacklogTasksAsync(string? projectId = null, string? pageToken = null);
    /// <summary>
    /// Returns no task; the target sprint is carried in the request object.
    /// </summary>
    Task MoveTaskToSprintAsync(string taskId, MoveTaskToSprintRequest request);
    Task<ProjectTaskDto> IngestSupportTicketAsync(IngestSupportTicketRequest request);

    // ── Sprints ──────────────────────────────────────────
    Task<SprintDto> CreateSprintAsync(CreateSprintRequest request);
    Task<SprintDto> UpdateSprintAsync(string sprintId, UpdateSprintRequest request);
    Task DeleteSprintAsync(string sprintId);
    Task<SprintDto> GetSprintAsync(string sprintId);
    Task<SprintListResponse> GetSprintsAsync(SprintStatus? status = null, string? projectId = null);
    /// <summary>
    /// Returns a plain list of SprintDto rather than a SprintListResponse.
    /// </summary>
    Task<List<SprintDto>> AutoCreateSprintsAsync(AutoCreateSprintsRequest request);

    // ── Team ─────────────────────────────────────────────
    Task<DevTeamMemberDto> AddTeamMemberAsync(AddTeamMemberRequest request);
    Task<DevTeamMemberDto> UpdateTeamMemberAsync(string userId, UpdateTeamMemberRequest request);
    Task RemoveTeamMemberAsync(string userId);
    Task<TeamListResponse> GetTeamMembersAsync();

    // ── Attachments ──────────────────────────────────────
    Task<AttachmentListResponse> GetAttachmentsAsync(string taskId);
    /// <summary>
    /// Attachments are addressed by the pair of task id and attachment id, both for deletion and
    /// for download.
    /// </summary>
    Task DeleteAttachmentAsync(string taskId, string attachmentId);
    /// <summary>
    /// Returns the download location as a bare string rather than a DTO.
    /// </summary>
    Task<string> GetAttachmentDownloadUrlAsync(string taskId, string attachmentId);

    // ── Comments ─────────────────────────────────────────
    Task<TaskCommentDto> AddCommentAsync(string taskId, AddTaskCommentRequest request);
    Task<TaskCommentListResponse> GetCommentsAsync(string taskId, string? pageToken = null);

    // ── Documents ────────────────────────────────────────
    Task<ProjectDocumentDto> CreateDocumentAsync(CreateDocumentRequest request);
    Task<ProjectDocumentDto> UpdateDocumentAsync(string documentId, UpdateDocumentRequest request);
    Task DeleteDocumentAsync(string documentId);
    Task<ProjectDocumentDto> GetDocumentAsync(string documentId);
    Task<DocumentListResponse> GetDocumentsAsync(string? projectId = null, string? pageToken = null);

    // ── Whiteboards ──────────────────────────────────────
    Task<WhiteboardDto> CreateWhiteboardAsync(CreateWhiteboardRequest request);
    Task<WhiteboardDto> UpdateWhiteboardAsync(string whiteboardId, UpdateWhiteboardRequest request);
    Task DeleteWhiteboardAsync(string whiteboardId);
    /// <summary>
    /// Whiteboard state is read as a WhiteboardStateDto but saved as a raw list of
    /// WhiteboardElementDto, apart from the metadata handled by UpdateWhiteboardAsync.
    /// </summary>
    Task<WhiteboardStateDto> GetWhiteboardStateAsync(string whiteboardId);
    Task SaveWhiteboardStateAsync(string whiteboardId, List<WhiteboardElementDto> elements);
    Task<WhiteboardListResponse> GetWhiteboardsAsync(string? projectId = null);

    // ── Public Roadmap (no auth) ──────────────────────────
    Task<PublicRoadmapDto> GetPublicRoadmapAsync();
    /// <summary>
    /// Public projects are looked up by slug, while the progress widget takes a project id.
    /// </summary>
    Task<PublicProjectDetailDto> GetPublicProjectBySlugAsync(string slug);
    Task<ProjectProgressWidgetDto> GetProgressWidgetAsync(string projectId);

    // ── Visibility Management ─────────────────────────────
    Task SetProjectVisibilityAsync(string projectId, UpdateProjectVisibilityRequest request);
    /// <summary>
    /// Visibility is set separately for a project, a sprint or a task, each with its own request
    /// type and no returned value.
    /// </summary>
    Task SetSprintVisibilityAsync(string sprintId, UpdateSprintVisibilityRequest request);
    Task SetTaskVisibilityAsync(string taskId, UpdateTaskVisibilityRequest request);
}
