'use strict';
// Runs SmartControls.min.js on the markup the C# controls render (fixture.html) in jsdom, with
// jQuery 1.8.2 and jQuery UI from npm. A local http server on 127.0.0.1 serves the scripts under the
// resource URLs the setup block names and answers the controls' requests as each test sets.
const test = require('node:test');
const assert = require('node:assert');
const http = require('node:http');
const fs = require('node:fs');
const path = require('node:path');
const { JSDOM, VirtualConsole } = require('jsdom');

const scriptFiles = {
    'jquery-1.8.2.min.js': require.resolve('jquery/tmp/jquery.js'),
    'jquery-ui-1.9.1.custom.min.js': require.resolve('jquery-ui-dist/jquery-ui.min.js'),
    'SmartControls.min.js': path.join(__dirname,
        '../../009_QuadeTiaSmartDialogControls/src/EmbeddedResources/Scripts/SmartControls.min.js'),
};
const fixture = fs.readFileSync(path.join(__dirname, 'fixture.html'), 'utf8');

let answers = {};
let requests = [];
const json = (data) => ({ type: 'application/json; charset=utf-8', body: JSON.stringify(data) });
const html = (body) => ({ type: 'text/html; charset=utf-8', body });

const server = http.createServer((req, res) => {
    let body = '';
    req.setEncoding('utf8');
    req.on('data', (chunk) => { body += chunk; });
    req.on('end', () => {
        const url = new URL(req.url, 'http://127.0.0.1');
        if (url.pathname === '/ZI68343PRE3243/Resources') {
            const file = scriptFiles[path.basename(url.searchParams.get('resource'))];
            res.writeHead(200, { 'Content-Type': file ? 'application/javascript' : 'text/css' });
            res.end(file ? fs.readFileSync(file) : '');
            return;
        }
        requests.push({ method: req.method, path: url.pathname, query: url.search, body });
        const answer = answers[url.pathname] || { status: 404, type: 'text/plain', body: 'not found' };
        setTimeout(() => {
            res.writeHead(answer.status || 200, { 'Content-Type': answer.type });
            res.end(answer.body);
        }, answer.delay || 0);
    });
});
let base;
test.before(() => new Promise((resolve) => server.listen(0, '127.0.0.1', () => {
    base = 'http://127.0.0.1:' + server.address().port;
    resolve();
})));
test.after(() => new Promise((resolve) => server.close(resolve)));

// Loads the page; errors thrown by the page's scripts are collected in page.errors.
async function openPage() {
    answers = {};
    requests = [];
    const errors = [];
    const virtualConsole = new VirtualConsole();
    virtualConsole.on('jsdomError', (error) => errors.push(error.message));
    const dom = new JSDOM(fixture, {
        url: base + '/Home/Index', runScripts: 'dangerously', resources: 'usable',
        pretendToBeVisual: true, virtualConsole,
    });
    await new Promise((resolve) => dom.window.addEventListener('load', resolve));
    const window = dom.window, $ = window.jQuery;
    return {
        window, $, errors,
        click: (id) => window.document.getElementById(id).click(),
        shown: (id) => window.document.getElementById(id).style.display !== 'none',
        // the open jQuery UI dialogs' widgets
        dialogs: () => $('.ui-dialog').filter(function () { return this.style.display !== 'none'; }),
        button: (widget, text) => $(widget).find('.ui-dialog-buttonpane button')
            .filter(function () { return $(this).text() === text; }),
    };
}

async function until(check, what) {
    for (let i = 0; i < 300; i++) {
        if (check()) return;
        await new Promise((resolve) => setTimeout(resolve, 10));
    }
    assert.fail('timed out waiting for ' + what);
}

const title = (widget) => widget.find('.ui-dialog-title').text();
const buttonImage = (button) => button.find('img').attr('src');

test('the setup block loads jQuery, jQuery UI and the control script and makes the marked controls buttons', async () => {
    const page = await openPage();
    assert.strictEqual(typeof page.$.ui.dialog, 'function');
    assert.strictEqual(typeof page.window.spice_controls_SmartPopupWindow, 'function');
    assert.ok(page.$('#editWord').hasClass('ui-button'));
    assert.ok(!page.$('#note').hasClass('ui-button'));
    assert.deepStrictEqual(page.errors, []);
});

test('the popup opens with the loader, loads its page and submits the form with its post data', async () => {
    const page = await openPage(), $ = page.$;
    answers['/Word/Edit/7'] = Object.assign(html(
        '<form action="/Word/Other"><input name="text" value="casa" /><input name="meaning" /></form>'), { delay: 100 });
    answers['/Word/Save'] = json({ Success: true, Message: 'Saved' });
    page.click('editWord');
    await until(() => $('#editWord_dialogDiv img[src*="ajax-loader.gif"]').length === 1, 'the loader');
    await until(() => $('#editWord_dialogDiv input[name="meaning"]').length === 1, 'the form');
    assert.deepStrictEqual(requests.map((r) => r.method + ' ' + r.path), ['GET /Word/Edit/7']);
    const widget = page.dialogs();
    assert.strictEqual(widget.length, 1);
    assert.strictEqual(title(widget), 'Edit word');
    assert.match(buttonImage(page.button(widget, 'Submit')), /ok16\.png$/);
    assert.match(buttonImage(page.button(widget, 'Cancel')), /cancel16\.png$/);

    $('#editWord_dialogDiv input[name="meaning"]').val('house');
    page.button(widget, 'Submit').click();
    await until(() => !$('#editWord_dialogDiv').dialog('isOpen'), 'the dialog to close');
    assert.deepStrictEqual(requests[1], {
        method: 'POST', path: '/Word/Save', query: '', body: 'text=casa&meaning=house&wordId=7' });
    assert.strictEqual($('#status').html(), 'Saved');
    assert.strictEqual(page.dialogs().length, 0);
    assert.deepStrictEqual(page.errors, []);
});

test('a popup with initial html keeps its dialog open on an html answer and a failed task, closes on success', async () => {
    const page = await openPage(), $ = page.$;
    const saved = [];
    page.window.noteSaved = (content, id) => saved.push([content, id]);
    page.click('note');
    assert.ok($('#note_dialogDiv').dialog('isOpen'));
    assert.strictEqual($('#note_dialogDiv input[name="note"]').val(), 'hi');
    const submit = () => page.button(page.dialogs(), 'Submit').click();

    answers['/Word/Note'] = html('<form><input name="note" value="" /><span id="noteError">Required</span></form>');
    submit();
    await until(() => $('#noteError').length === 1, 'the answered form');
    assert.deepStrictEqual(requests.map((r) => r.method + ' ' + r.path + ' ' + r.body), ['POST /Word/Note note=hi']);

    answers['/Word/Note'] = json({ Success: false, Message: 'Too short' });
    submit();
    await until(() => page.dialogs().length === 2, 'the message box');
    assert.strictEqual(page.dialogs().last().find('.ui-dialog-content').text(), 'Too short');
    assert.ok($('#note_dialogDiv').dialog('isOpen'));
    assert.strictEqual($('#noteError').length, 1);
    assert.deepStrictEqual(saved, []);
    page.button(page.dialogs().last(), 'OK').click();

    answers['/Word/Note'] = json({ Success: true, Message: '' });
    submit();
    await until(() => saved.length === 1, 'the after-task');
    assert.deepStrictEqual(saved, [['', 'note']]);
    assert.strictEqual(page.dialogs().length, 0);
    assert.deepStrictEqual(page.errors, []);
});

test('the remote task shows its progress image, posts its data and runs its after-task', async () => {
    const page = await openPage();
    const learned = [];
    page.window.learned = (content, id) => learned.push([content, id]);
    answers['/Word/Learn'] = Object.assign(json({ Success: true, Message: 'Learned' }), { delay: 100 });
    page.click('learn');
    await until(() => page.shown('learn_Progress') && !page.shown('learn'), 'the progress image');
    await until(() => learned.length === 1, 'the after-task');
    assert.deepStrictEqual(learned, [['Learned', 'learn']]);
    assert.ok(page.shown('learn') && !page.shown('learn_Progress'));
    const posted = new URLSearchParams(requests[0].body);
    assert.deepStrictEqual([requests[0].method, requests[0].path, posted.get('word'), posted.get('level')],
        ['POST', '/Word/Learn', 'día 1', '']);
    assert.strictEqual(page.dialogs().length, 0);
    assert.deepStrictEqual(page.errors, []);
});

test('the remote task shows a failed task, a server script and an http error without its after-task', async () => {
    const page = await openPage();
    let learned = 0;
    page.window.learned = () => { learned++; };
    const cases = [
        [json({ Success: false, Message: 'Unknown word' }), 'Unknown word'],
        [{ type: 'application/x-javascript; charset=utf-8', body: 'spice_controls_MessageBox("Done", "", "/ok16.png");' }, 'Done'],
        [{ status: 500, type: 'text/html', body: 'boom' }, 'The server could not complete the request: Internal Server Error'],
    ];
    for (const [answer, message] of cases) {
        answers['/Word/Learn'] = answer;
        page.click('learn');
        await until(() => page.dialogs().length === 1, 'the message box for ' + message);
        assert.strictEqual(page.dialogs().find('.ui-dialog-content').text(), message);
        assert.ok(page.shown('learn') && !page.shown('learn_Progress'));
        page.button(page.dialogs(), 'OK').click();
    }
    assert.strictEqual(learned, 0);
    assert.deepStrictEqual(page.errors, []);
});

test('after-tasks update the closest element with the answer, execute a script and navigate', async () => {
    const page = await openPage(), $ = page.$;
    answers['/Word/Count'] = html('<b>3 words</b>');
    answers['/Word/Mark'] = json({ Success: true, Message: 'Marked' });
    answers['/Word/Next'] = json({ Success: true, Message: '' });
    page.click('count');
    await until(() => $('td b').length === 1, 'the updated cell');
    assert.strictEqual($('td').first().html(), '<b>3 words</b>');
    page.click('mark');
    await until(() => page.window.document.title === 'marked', 'the executed script');
    assert.strictEqual(page.dialogs().find('.ui-dialog-content').text(), 'Marked');
    page.click('next');
    await until(() => page.window.location.hash === '#next', 'the navigation');
    assert.deepStrictEqual(page.errors, []);
});

test('the delete control asks first, posts its key and hides its row', async () => {
    const page = await openPage(), $ = page.$;
    answers['/Word/Delete'] = json({ Success: true, Message: '' });
    page.click('del7');
    let widget = page.dialogs();
    assert.strictEqual(title(widget), 'Delete');
    assert.match(buttonImage(page.button(widget, 'OK')), /ok16\.png$/);
    assert.match(buttonImage(page.button(widget, 'Cancel')), /cancel16\.png$/);
    page.button(widget, 'Cancel').click();
    assert.strictEqual($('.ui-dialog').length, 0);

    page.click('del7');
    page.button(page.dialogs(), 'OK').click();
    const row = $('#del7').closest('tr')[0];
    await until(() => row.style.display === 'none', 'the hidden row');
    assert.deepStrictEqual(requests, [{ method: 'POST', path: '/Word/Delete', query: '?wordId=7', body: 'id=7' }]);
    assert.notStrictEqual($('tr')[1].style.display, 'none');
    assert.deepStrictEqual(page.errors, []);
});

test('the message box control shows its message and title and goes away on OK', async () => {
    const page = await openPage(), $ = page.$;
    $('a:contains("Show")')[0].click();
    await until(() => page.dialogs().length === 1, 'the message box');
    const widget = page.dialogs();
    assert.strictEqual(title(widget), 'Progress');
    assert.strictEqual(widget.find('.ui-dialog-content').text(), "It's 50% done");
    assert.match(buttonImage(page.button(widget, 'OK')), /resource=%2FEmbeddedResources%2Fimages%2Fok16\.png$/);
    page.button(widget, 'OK').click();
    assert.strictEqual($('.ui-dialog').length, 0);
    assert.deepStrictEqual(page.errors, []);
});
