/*
 * Declares the request/response chat API: channels, messages within a channel, membership,
 * per-channel moderation and admin moderation across channels. Channel calls cover listing,
 * creation, direct messages, renaming and deletion. Messages are addressed by a channel ID
 * together with a timestamp string rather than a separate message ID. History and
 * moderation-history lists take an optional page token.
 */
using FenneVik.Shared.DTOs.Chat;

namespace FenneVik.Contracts.Services;

public interface IChatService
{
    Task<MyChannelsResponse> GetMyChannelsAsync();
    Task<ChatChannelDto> GetChannelAsync(string channelId);
    Task<ChatChannelDto> CreateChannelAsync(CreateChannelRequest request);
    /// <summary>
    /// Takes only the other user's ID and returns the direct-message channel as a ChatChannelDto.
    /// </summary>
    Task<ChatChannelDto> GetOrCreateDirectMessageAsync(string otherUserId);
    Task<ChatChannelDto> RenameChannelAsync(string channelId, RenameChannelRequest request);
    Task DeleteChannelAsync(string channelId);
    /// <summary>
    /// pageToken is optional and defaults to null.
    /// </summary>
    Task<MessageHistoryResponse> GetMessageHistoryAsync(string channelId, string? pageToken = null);
    Task<ChatMessageDto> SendMessageAsync(SendMessageRequest request);
    /// <summary>
    /// Editing, deleting, reacting to and flagging a message all identify it by channelId plus its
    /// timestamp string.
    /// </summary>
    Task<ChatMessageDto> EditMessageAsync(string channelId, string timestamp, EditMessageRequest request);
    Task DeleteMessageAsync(string channelId, string timestamp);
    /// <summary>
    /// Toggling a reaction returns the updated message, while DeleteMessageAsync returns nothing.
    /// </summary>
    Task<ChatMessageDto> ToggleReactionAsync(string channelId, string timestamp, ToggleReactionRequest request);
    Task<SearchMessagesResponse> SearchMessagesAsync(string channelId, string query);
    Task MarkChannelReadAsync(string channelId);
    Task<ChannelMembersResponse> GetChannelMembersAsync(string channelId);
    Task AddMemberAsync(string channelId, string userId);
    Task RemoveMemberAsync(string channelId, string userId);

    // Moderation methods
    Task<ChannelModerationResponse> GetChannelModerationAsync(string channelId);
    /// <summary>
    /// Moderation acts on a user through a request object, and flags are reviewed by a flagId
    /// within the channel.
    /// </summary>
    Task ModerateUserAsync(string channelId, ModerateUserRequest request);
    Task<PendingFlagsResponse> GetPendingFlagsAsync(string channelId);
    Task FlagMessageAsync(string channelId, string timestamp, FlagMessageRequest request);
    Task ReviewFlagAsync(string channelId, string flagId, ReviewFlagRequest request);
    Task<ModerationHistoryResponse> GetModerationHistoryAsync(string channelId, string? pageToken = null);

    // Admin moderation methods (cross-channel)
    Task<ChatBanDto> AdminBanUserAsync(string channelId, BanUserRequest request);
    /// <summary>
    /// Unban and unmute take the user ID directly, while ban and mute take request objects and
    /// return a ChatBanDto or ChatMuteDto.
    /// </summary>
    Task AdminUnbanUserAsync(string channelId, string userId);
    Task<AdminBanListResponse> AdminGetChannelBansAsync(string channelId);
    Task<ChatMuteDto> AdminMuteUserAsync(string channelId, MuteUserRequest request);
    Task AdminUnmuteUserAsync(string channelId, string userId);
    Task<AdminMuteListResponse> AdminGetChannelMutesAsync(string channelId);
    /// <summary>
    /// Reports are created from a request without a channel argument and are reviewed later by
    /// reportId.
    /// </summary>
    Task<ChatReportDto> AdminCreateReportAsync(CreateReportRequest request);
    /// <summary>
    /// The status filter is a nullable ReportStatus that defaults to null.
    /// </summary>
    Task<ReportListResponse> AdminGetReportsAsync(Shared.Enums.ReportStatus? status = null);
    Task<ChatReportDto> AdminReviewReportAsync(string reportId, ReviewReportRequest request);
    Task<AdminChannelStatsResponse> AdminGetChannelStatsAsync();
}
