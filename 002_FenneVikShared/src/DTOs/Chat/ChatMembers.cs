/*
 * Immutable records for chat channel members, each with a role and join time, plus a response that
 * wraps a list of them.
 */
using System;
using System.Collections.Generic;
using FenneVik.Shared.Enums;

namespace FenneVik.Shared.DTOs.Chat;

public record ChatMemberDto(string UserId, string Username, ChatMemberRole Role, DateTimeOffset JoinedAt);

public record ChannelMembersResponse(List<ChatMemberDto> Members);
