const test = require('node:test'), assert = require('node:assert');

test('button inserts an iframe, none for no URL', () => {
    let plugin, button, dialog, html = [];
    global.tinymce = { PluginManager: { add: (name, f) => name == 'lornerixvideo' && (plugin = f) } };
    require('../src/mfvideo/editor_plugin.js');
    plugin({
        addButton: (name, b) => name == 'btnLornerixVideo' && (button = b),
        windowManager: { open: d => dialog = d },
        insertContent: h => html.push(h),
        dom: { createHTML: (tag, a, html) => `<${tag} src=${a.src} ${a.allowfullscreen}>${html}</${tag}>` }
    });
    for (const url of ['v', '']) { button.onclick(); dialog.onsubmit({ data: { url } }); }
    assert.deepEqual(html, ['<iframe src=v allowfullscreen></iframe>']);
});
