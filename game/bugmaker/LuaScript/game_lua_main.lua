-- 最简的 game_lua_main (IsBugMaker): GameLuaMain 读取的全局函数
local LOG_EVERY = 30 -- 每 30 帧记一行
frames = 0 -- 全局: 已跑的帧数

function daldarel_lua_init(vm, online)
    log("game_lua_main init, online:", online)
end

function daldarel_lua_update(dt)
    frames = frames + 1
    if frames % LOG_EVERY == 0 then
        log("game_lua_main frame", frames)
    end
end

-- 没有每帧之后要做的事
function daldarel_lua_late_update()
end

function daldarel_lua_notify(event, ...)
    log("game_lua_main notify", event, ...)
end

function daldarel_lua_destroy()
    log("game_lua_main destroy after", frames, "frames")
end

-- log_error 会再回到这里, 所以这里只用 log
function daldarel_lua_on_error(msg)
    log("game_lua_main lua error:", msg)
end

function daldarel_lua_on_csharp_error(msg)
    log("game_lua_main csharp error:", msg)
end
